using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using Microsoft.Win32;
using SyreVan.Licences.Sources;

namespace SyreVan.Licences
{
    public enum LicenceStates
    {
        NotLicenced,
        Demo,
        Full,
        BetaFull,
        Error
    }

    public enum LicenceSource
    {
        EducationLicense
    }

    public enum ActivationResult
    {
        Success,
        ActivationError
    }

    public class Licence
    {
        public LicenceStates LicenceState { get; set; }
        public int DemoDaysRemaining { get; set; }
        public LicenceSource LicenceSource { get; set; }
        /// <summary>
        /// The default DateTime when the licence has no end date.
        /// </summary>
        public DateTime SubscriptionExpiry { get; set; }
    }

    public class Subscription
    {
        /// <summary>
        /// The licence tag: the first five characters of the licence keys that it covers.
        /// </summary>
        public string LicenceKeyPrefix { get; set; }
        public int Count { get; set; }
        public int Used { get; set; }
        public List<Lease> Leases { get; set; }
        public Licence Licence { get; set; }
    }

    public class Lease
    {
        public string User { get; set; }
        public string Host { get; set; }
        public string IP { get; set; }
        public DateTime Expiry { get; set; }
    }

    public class ActivationResponse
    {
        public ActivationResult Result { get; set; }
        public int UsesLeft { get; set; }
        /// <summary>
        /// Null when activation left Windows start-up as it was; else true when Windows now starts
        /// straight into the kiosk program, false when it starts to the desktop.
        /// </summary>
        public bool? NewKioskModeValue { get; set; }
    }

    /// <summary>
    /// The client of the COM licence server (ObveTia.Manager). Its members are reached late-bound,
    /// since the server's classes do not cast across processes.
    /// </summary>
    public class LicenceManager : IDisposable
    {
        const string ManagerClassId = "26C542DA-DA23-491E-AFD5-8B38C8438FED";
        const short LICENCE_LICENCED = -1, LICENCE_NOT_LICENCED = 0;

        dynamic _manager;

        /// <summary>
        /// Null unless a network licence server is set.
        /// </summary>
        public NetworkLicenceSource NetworkLicences { get; }

        public LicenceManager(bool initializeInstalledProducts)
        {
            _manager = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(ManagerClassId), true));
            var sensoryFolder = Configuration.RegistrySettings.Get("SensoryDir", RegistryView.Default);
            _manager.Initialize(ref sensoryFolder);
            // Starts the demo periods of the installed products.
            if (initializeInstalledProducts)
                _manager.InitializeInstalledProducts();

            var server = Configuration.RegistrySettings.Get("NetworkLicenceServer", RegistryView.Default);
            if (!string.IsNullOrEmpty(server))
                NetworkLicences = new NetworkLicenceSource(server);
        }

        public string ComputerCode => _manager.ComputerCode;

        /// <summary>
        /// Tags of the installed products.
        /// </summary>
        public IEnumerable<string> InstalledProducts => AllProducts.Where(p => (bool)p.IsInstalled).Select(p => (string)p.Tag).ToList();

        public string GetProductName(string tag) => _manager.AllProducts.item(tag).LongName;

        /// <summary>
        /// The state of the product's best licence.
        /// </summary>
        public Licence GetLicence(string tag)
        {
            var licence = _manager.AllProducts.item(tag).licence;
            short state = licence == null ? LICENCE_NOT_LICENCED : licence.LicenceState;
            return new Licence
            {
                LicenceState = state == LICENCE_LICENCED ? LicenceStates.Full : state > 0 ? LicenceStates.Demo : state == LICENCE_NOT_LICENCED ? LicenceStates.NotLicenced : LicenceStates.Error,
                DemoDaysRemaining = Math.Max((int)state, 0)
            };
        }

        /// <summary>
        /// Tags of the product's licences, which are the first five characters of their keys.
        /// </summary>
        public IEnumerable<string> GetLicenceKeyPrefixes(string tag) => ((object[])_manager.AllProducts.item(tag).AllLicences.Items()).Cast<dynamic>().Select(l => (string)l.Tag).ToList();

        /// <summary>
        /// Tags of the products that the licence with this tag covers.
        /// </summary>
        public IEnumerable<string> GetProducts(string licenceKeyPrefix) => AllProducts.Where(p => (bool)p.AllLicences.Exists(licenceKeyPrefix)).Select(p => (string)p.Tag).ToList();

        /// <summary>
        /// The unlocked licence, or null when the unlock code is refused. A null computer code is
        /// this computer's.
        /// </summary>
        public object UnlockLicence(string userKey, string unlockCode, string computerCode)
        {
            computerCode = computerCode ?? ComputerCode;
            return _manager.UnlockLicence(ref computerCode, ref userKey, ref unlockCode);
        }

        /// <summary>
        /// Online activation: sends the key and this computer's code to the activation service (the
        /// ActivationServiceUrl setting), which answers result, unlockCode and usesLeft as form
        /// fields; a successful answer's unlock code then unlocks the licence. When the licence
        /// manager changes Windows start-up as it unlocks, the new value is reported.
        /// </summary>
        public ActivationResponse ActivateLicence(string key)
        {
            var computerCode = ComputerCode;
            NameValueCollection answer;
            try
            {
                using (var client = new WebClient())
                    answer = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(client.UploadValues(
                        Configuration.RegistrySettings.Get("ActivationServiceUrl", RegistryView.Default),
                        new NameValueCollection { { "key", key }, { "computerCode", computerCode } })));
            }
            catch (Exception ex)
            {
                Logger.Instance.ErrorFormat("Activation request failed: {0}", ex);
                return new ActivationResponse { Result = ActivationResult.ActivationError };
            }

            if (!Enum.TryParse(answer["result"], out ActivationResult result))
                result = ActivationResult.ActivationError;
            int.TryParse(answer["usesLeft"], out var usesLeft);

            var kioskMode = IsKioskMode;
            if (result == ActivationResult.Success && UnlockLicence(key, answer["unlockCode"], computerCode) == null)
                result = ActivationResult.ActivationError;
            return new ActivationResponse { Result = result, UsesLeft = usesLeft, NewKioskModeValue = IsKioskMode != kioskMode ? IsKioskMode : (bool?)null };
        }

        /// <summary>
        /// Whether Windows starts into a program of its own rather than to the desktop.
        /// </summary>
        static bool IsKioskMode => !string.Equals(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", "Shell", null) as string ?? "explorer.exe", "explorer.exe", StringComparison.OrdinalIgnoreCase);

        IEnumerable<dynamic> AllProducts => ((object[])_manager.AllProducts.Items()).Cast<dynamic>();

        public void Dispose()
        {
            if (_manager != null)
                Marshal.FinalReleaseComObject((object)_manager);
            _manager = null;
        }
    }
}
