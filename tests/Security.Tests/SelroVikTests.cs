/*
 * Checks the LMX_* wrappers that read a licence-server status block from unmanaged structures into
 * managed fields and lists, which is why the class is unsafe. The first test compares every field
 * of the Snapshot.Build block, including the nested feature, host-id, user, lease and queue lists.
 * The second builds blocks that hold no data and expects empty collections and strings where there
 * is nothing to read.
 */
using SelroVik;
using SelroVik.Example;
using Xunit;

namespace Security.Tests
{
    public unsafe class SelroVikTests
    {
        [Fact]
        public void StatusBlockReadsBackFieldForField()
        {
            var info = new LMX_LICENSE_INFO(Snapshot.Build());

            Assert.Equal(1, (int)info.eLicenseType);
            Assert.Equal("6200@licence-server", info.strPath);
            Assert.Equal(6200, info.nPort);
            Assert.Equal("SyreVan", info.strVendorName);
            Assert.Equal("5.2.1", info.strVersion);
            Assert.Equal(3600, info.nServerUptimeSeconds);
            Assert.Equal(0, (int)info.LmxStat);
            // HalPath always comes back as three strings, here and in the empty block below.
            Assert.Equal(new[] { "hal-one", "hal-two", "hal-three" }, info.HalPath);

            // Features appear in the order the block links them, GENGB before LKLRT.
            Assert.Equal(2, info.FeatureList.Count);
            var gengb = info.FeatureList[0];
            Assert.Equal("GENGB", gengb.strFeatureName);
            Assert.Equal("SyreVan", gengb.strVendorName);
            Assert.Equal("2026-01-01", gengb.strStartDate);
            Assert.Equal("2027-12-31", gengb.strEndDate);
            Assert.Equal(10, gengb.nAvailableLicCount);
            Assert.Equal(2, gengb.nUsedLicCount);
            Assert.Equal(3, gengb.nMajorVer);
            Assert.Equal(1, gengb.nMinorVer);
            Assert.Equal(2, (int)gengb.eLicenseType);
            // The host-id count matches the length of the array, and each host id carries a type
            // number, a description and a value.
            Assert.Equal(2, gengb.nClientLicenseHostids);
            Assert.Equal(new[] { 1, 2 }, System.Array.ConvertAll(gengb.ClientLicenseHostid, h => (int)h.eHostidType));
            Assert.Equal(new[] { "Ethernet", "Hostname" }, System.Array.ConvertAll(gengb.ClientLicenseHostid, h => h.strDescription));
            Assert.Equal(new[] { "00-11-22-33-44-55", "CLASSROOM-1" }, System.Array.ConvertAll(gengb.ClientLicenseHostid, h => h.strValue));
            Assert.Equal(1, gengb.nServerLicenseHostids);
            Assert.Equal(3, (int)gengb.ServerLicenseHostid[0].eHostidType);
            Assert.Equal("Disk", gengb.ServerLicenseHostid[0].strDescription);
            Assert.Equal("ABCD-1234", gengb.ServerLicenseHostid[0].strValue);
            // The time-zone offsets are read as plain integers, one of them negative, with their
            // count alongside.
            Assert.Equal(new[] { 0, 60, -300 }, gengb.sTimeZones);
            Assert.Equal(3, gengb.nTimeZonesCount);
            Assert.Equal("LKLRT", info.FeatureList[1].strFeatureName);
            // An empty end date stays an empty string here; NetworkLicenceSource is what turns it
            // into default(DateTime).
            Assert.Equal("", info.FeatureList[1].strEndDate);

            var user = Assert.Single(info.UserList);
            Assert.Equal("192.0.2.10", user.strIP);
            Assert.Equal("alice", user.strUsername);
            Assert.Equal("CLASSROOM-1", user.strHostname);
            Assert.Equal("2026-12-14 09:00", user.strLoginTime);
            // Leases and queue entries belong to the user, not the feature: one user holds two
            // leases, one per feature, and one queue entry.
            Assert.Equal(2, user.LeaseList.Count);
            Assert.Equal("GENGB", user.LeaseList[0].strFeatureName);
            Assert.Equal("lease-1", user.LeaseList[0].strUniqueID);
            Assert.Equal(1, user.LeaseList[0].nLeaseCount);
            Assert.Equal("2026-12-14 09:00", user.LeaseList[0].strCheckoutTime);
            Assert.Equal("2026-12-21 09:00", user.LeaseList[0].strBorrowExpireTime);
            Assert.Equal("LKLRT", user.LeaseList[1].strFeatureName);
            Assert.Equal("lease-2", user.LeaseList[1].strUniqueID);
            var queue = Assert.Single(user.QueueList);
            Assert.Equal("GENGB", queue.strFeatureName);
            Assert.Equal(1, queue.nQueueCount);
            Assert.Equal("2026-12-14 09:10", queue.strQueueTime);
        }

        [Fact]
        public void ZeroCountsAndNullListHeadsGiveEmptyCollections()
        {
            // A block with no features or users still gives three HalPath entries, each an empty
            // string, not null.
            var empty = new LMX_LICENSE_INFO((_LMX_LICENSE_INFO*)Snapshot.Alloc(8740));
            Assert.Empty(empty.FeatureList);
            Assert.Empty(empty.UserList);
            Assert.Equal(new[] { "", "", "" }, empty.HalPath);

            // A feature with no host ids or time zones gets empty arrays.
            var feature = new LMX_FEATURE_INFO((_LMX_FEATURE_INFO*)Snapshot.Feature("GENGB", "", 1, 0));
            Assert.Empty(feature.ClientLicenseHostid);
            Assert.Empty(feature.ServerLicenseHostid);
            Assert.Empty(feature.sTimeZones);

            // A user with no leases or queue entries gets empty lists.
            var user = new LMX_CLIENT_USER((_LMX_CLIENT_USER*)Snapshot.Alloc(1044));
            Assert.Empty(user.LeaseList);
            Assert.Empty(user.QueueList);
        }
    }
}
