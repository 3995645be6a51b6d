/*
 * Checks that NetworkLicenceSource.ReadSubscriptions turns a licence-server status block, built by
 * Snapshot.Build and wrapped in LMX_LICENSE_INFO, into subscriptions. It expects one subscription
 * per server feature, in the server's order, each carrying its counts, licence source, end date
 * and the leases users hold.
 */
using System;
using System.Linq;
using SelroVik;
using SelroVik.Example;
using SyreVan.Licences;
using SyreVan.Licences.Sources;
using Xunit;

namespace Security.Tests
{
    public unsafe class NetworkLicenceTests
    {
        [Fact]
        public void ServerStatusBecomesSubscriptionsWithTheirLeases()
        {
            var subscriptions = NetworkLicenceSource.ReadSubscriptions(new LMX_LICENSE_INFO(Snapshot.Build()));

            Assert.Equal(new[] { "GENGB", "LKLRT" }, subscriptions.Select(s => s.LicenceKeyPrefix));
            var gengb = subscriptions[0];
            // Count and Used come from the feature's available and used licence counts, which are
            // 10 and 2 in the snapshot.
            Assert.Equal(10, gengb.Count);
            Assert.Equal(2, gengb.Used);
            Assert.Equal(LicenceSource.EducationLicense, gengb.Licence.LicenceSource);
            Assert.Equal(new DateTime(2027, 12, 31), gengb.Licence.SubscriptionExpiry);
            var lease = Assert.Single(gengb.Leases);
            Assert.Equal("alice", lease.User);
            Assert.Equal("CLASSROOM-1", lease.Host);
            Assert.Equal("192.0.2.10", lease.IP);
            // The lease expiry is the user's borrow-expire time, not the checkout time, parsed
            // from text into a DateTime.
            Assert.Equal(new DateTime(2026, 12, 21, 9, 0, 0), lease.Expiry);

            // A feature with no end date, leased by the same user.
            var lklrt = subscriptions[1];
            // An empty end-date string becomes default(DateTime) rather than failing to parse.
            Assert.Equal(default(DateTime), lklrt.Licence.SubscriptionExpiry);
            Assert.Equal("alice", Assert.Single(lklrt.Leases).User);
        }
    }
}
