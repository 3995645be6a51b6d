using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using SelroVik;

namespace SyreVan.Licences.Sources
{
    /// <summary>
    /// The subscriptions that an LMX network licence server holds, read from its status.
    /// </summary>
    public class NetworkLicenceSource
    {
        // The LMX client library (the licence server vendor's). These declarations and values are as
        // this code calls them; they must match the library's header, which this source does not hold.
        const string LmxClient = "liblmxclient.dll";
        const int LMX_SUCCESS = 0, LMX_OPT_LICENSE_PATH = 1, LMX_SERVERSTAT_NETWORK = 1;

        [DllImport(LmxClient, CallingConvention = CallingConvention.Cdecl)]
        static extern int LMX_Init(out IntPtr handle);
        [DllImport(LmxClient, CallingConvention = CallingConvention.Cdecl)]
        static extern int LMX_SetOption(IntPtr handle, int option, string value);
        [DllImport(LmxClient, CallingConvention = CallingConvention.Cdecl)]
        static extern int LMX_ServerStat(IntPtr handle, string featureName, int flags, out IntPtr licenseInfo);
        [DllImport(LmxClient, CallingConvention = CallingConvention.Cdecl)]
        static extern void LMX_Free(IntPtr handle);

        readonly string _server;

        /// <param name="server">The server's licence path, such as port@host.</param>
        public NetworkLicenceSource(string server)
        {
            _server = server;
        }

        public IEnumerable<Subscription> GetSubscriptions() => ReadSubscriptions(QueryServer());

        unsafe LMX_LICENSE_INFO QueryServer()
        {
            Check(LMX_Init(out var handle), "LMX_Init");
            try
            {
                Check(LMX_SetOption(handle, LMX_OPT_LICENSE_PATH, _server), "LMX_SetOption");
                // A null feature name asks for every feature; the status lives until LMX_Free.
                Check(LMX_ServerStat(handle, null, LMX_SERVERSTAT_NETWORK, out var status), "LMX_ServerStat");
                return new LMX_LICENSE_INFO((_LMX_LICENSE_INFO*)status);
            }
            finally
            {
                LMX_Free(handle);
            }
        }

        void Check(int status, string call)
        {
            if (status != LMX_SUCCESS)
                throw new InvalidOperationException($"{call} failed for licence server {_server}: LMX status {status}");
        }

        /// <summary>
        /// One subscription per feature, holding the leases of that feature from every user.
        /// </summary>
        internal static List<Subscription> ReadSubscriptions(LMX_LICENSE_INFO status) =>
            status.FeatureList.Select(feature => new Subscription
            {
                LicenceKeyPrefix = feature.strFeatureName,
                Count = feature.nAvailableLicCount,
                Used = feature.nUsedLicCount,
                Licence = new Licence { LicenceSource = LicenceSource.EducationLicense, SubscriptionExpiry = ParseDate(feature.strEndDate) },
                Leases = (from user in status.UserList
                          from lease in user.LeaseList
                          where lease.strFeatureName == feature.strFeatureName
                          select new Lease { User = user.strUsername, Host = user.strHostname, IP = user.strIP, Expiry = ParseDate(lease.strBorrowExpireTime) }).ToList()
            }).ToList();

        /// <summary>
        /// The default DateTime for an empty or unreadable date.
        /// </summary>
        static DateTime ParseDate(string text) => DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : default(DateTime);
    }
}
