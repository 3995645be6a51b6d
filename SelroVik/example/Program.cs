/*
 * Builds, in native memory, a licence server status block laid out at the byte offsets the LMX
 * reader uses. It then reads the block back through LMX_LICENSE_INFO and prints it. Alloc hands
 * out 8-byte-aligned pieces of a zeroed, mmap'd chunk kept below 2 GiB, so records can point at
 * each other with 32-bit ints. Str, Int and Link write at byte offsets, and Build chains the
 * header to the features and the user, and the user to its leases and queue.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SelroVik.Example
{
    /// <summary>
    /// Does the native LMX library's part: lays out one server status block in memory below 2 GiB,
    /// where its 32-bit links can point.
    /// </summary>
    public static unsafe class Snapshot
    {
        /// <summary>
        /// Called with read-write protection and a private anonymous map, so the pages come zeroed
        /// and no file backs them.
        /// </summary>
        [DllImport("libc")]
        static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        const int ChunkSize = 16 << 20;
        static readonly object _lock = new object();
        /// <summary>
        /// These bound the free part of the current chunk; Alloc's lock keeps concurrent calls from
        /// handing out the same bytes.
        /// </summary>
        static byte* _next, _end;

        /// <summary>
        /// Zeroed native memory below 2 GiB, so null links and empty strings are the default.
        /// </summary>
        public static byte* Alloc(int size)
        {
            lock (_lock)
            {
                // A chunk is mapped when none exists yet or when the request would run past _end.
                if (_next == null || _next + size > _end)
                {
                    // An address hint low in memory; the kernel may still place the map elsewhere.
                    for (long hint = 0x10000000; _next == null || (long)_next + ChunkSize > int.MaxValue; hint += ChunkSize)
                        _next = (byte*)mmap(new IntPtr(hint), new UIntPtr(ChunkSize), 3 /* read, write */, 0x22 /* private, anonymous */, -1, IntPtr.Zero);
                    _end = _next + ChunkSize;
                }
                var block = _next;
                // Moves on by the size rounded up to 8: a 1044-byte user takes 1048 bytes, and a
                // 1876-byte lease takes 1880.
                _next += (size + 7) & ~7;
                return block;
            }
        }

        /// <summary>
        /// Writes text.Length bytes and no terminator: the zeroed memory after the text ends it,
        /// and an empty string leaves the slot zero.
        /// </summary>
        public static void Str(byte* at, string text) => Marshal.Copy(Encoding.ASCII.GetBytes(text), 0, (IntPtr)at, text.Length);

        public static void Int(byte* at, int value) => *(int*)at = value;

        /// <summary>
        /// The address fits whole in 4 bytes only because Alloc keeps blocks below 2 GiB; a zero
        /// link reads as null.
        /// </summary>
        public static void Link(byte* at, byte* record) => *(int*)at = (int)record;

        public static byte* Feature(string name, string endDate, int available, int used)
        {
            // An 86024-byte feature: name at 0, vendor at 65, start date at 130, end date at 387,
            // available and used counts at 59280 and 59288, and the next feature's link at 86020.
            var feature = Alloc(86024);
            Str(feature, name);
            Str(feature + 65, "SyreVan");
            Str(feature + 130, "2026-01-01");
            Str(feature + 387, endDate);
            Int(feature + 59280, available);
            Int(feature + 59288, used);
            Int(feature + 59292, 3);
            Int(feature + 59296, 1);
            Int(feature + 59308, 2);
            return feature;
        }

        public static byte* Lease(string feature, string uniqueId, string checkout, string borrowExpiry)
        {
            // A 1876-byte lease: feature name, unique id at 65, checkout at 328, borrow expiry at
            // 585, and the next lease's link at 1872.
            var lease = Alloc(1876);
            Str(lease, feature);
            Str(lease + 65, uniqueId);
            Int(lease + 324, 1);
            Str(lease + 328, checkout);
            Str(lease + 585, borrowExpiry);
            return lease;
        }

        /// <summary>
        /// The status block: header, three HAL paths, two features (the first with two client host
        /// ids and three time zones, the second with no end date) and one user holding a lease of
        /// each feature and one queued request.
        /// </summary>
        public static _LMX_LICENSE_INFO* Build()
        {
            // The 8740-byte header; its feature link at 8732 and user link at 8736 are written
            // once those records exist.
            var info = Alloc(8740);
            Int(info, 1);
            Str(info + 4, "6200@licence-server");
            Int(info + 2056, 0);
            Str(info + 2060, "hal-one");
            Str(info + 4109, "hal-two");
            Str(info + 6158, "hal-three");
            Int(info + 8208, 6200);
            Str(info + 8212, "SyreVan");
            Str(info + 8469, "5.2.1");
            Int(info + 8728, 3600);

            var gengb = Feature("GENGB", "2027-12-31", 10, 2);
            // Client host id records start at 59588. Each holds its type as an int, a description
            // 4 bytes on and a value 261 bytes on.
            Int(gengb + 59580, 2);
            Int(gengb + 59588, 1);
            Str(gengb + 59592, "Ethernet");
            Str(gengb + 59849, "00-11-22-33-44-55");
            // The second record is 784 bytes after the first, at 60372.
            Int(gengb + 59588 + 784, 2);
            Str(gengb + 59592 + 784, "Hostname");
            Str(gengb + 59849 + 784, "CLASSROOM-1");
            Int(gengb + 59584, 1);
            Int(gengb + 72132, 3);
            Str(gengb + 72136, "Disk");
            Str(gengb + 72393, "ABCD-1234");
            // Three consecutive ints from 84976 take 0, 60 and -300, and 3 goes at 86000.
            Int(gengb + 84976, 0);
            Int(gengb + 84980, 60);
            Int(gengb + 84984, -300);
            Int(gengb + 86000, 3);
            var lklrt = Feature("LKLRT", "", 5, 1);
            Link(info + 8732, gengb);
            // LKLRT's own link at 86020 is never written, so it stays zero and ends the feature
            // list.
            Link(gengb + 86020, lklrt);

            // A 1044-byte user with 257-byte string slots, a lease-chain link at 1028 and a queue
            // link at 1032.
            var user = Alloc(1044);
            Str(user, "192.0.2.10");
            Str(user + 257, "alice");
            Str(user + 514, "CLASSROOM-1");
            Str(user + 771, "2026-12-14 09:00");
            var gengbLease = Lease("GENGB", "lease-1", "2026-12-14 09:00", "2026-12-21 09:00");
            Link(user + 1028, gengbLease);
            Link(gengbLease + 1872, Lease("LKLRT", "lease-2", "2026-12-14 09:05", ""));
            var queue = Alloc(336);
            Str(queue, "GENGB");
            Int(queue + 68, 1);
            Str(queue + 72, "2026-12-14 09:10");
            Link(user + 1032, queue);
            Link(info + 8736, user);
            return (_LMX_LICENSE_INFO*)info;
        }
    }

    static class Program
    {
        static unsafe void Main()
        {
            // This is the same wrapper NetworkLicenceSource builds from LMX_ServerStat's pointer,
            // here laid over the hand-built block.
            var info = new LMX_LICENSE_INFO(Snapshot.Build());
            Console.WriteLine($"Server {info.strPath} port {info.nPort}, vendor {info.strVendorName} {info.strVersion}, type {info.eLicenseType}, up {info.nServerUptimeSeconds} s, status {info.LmxStat}");
            Console.WriteLine($"HAL paths: {string.Join(", ", info.HalPath)}");
            foreach (var feature in info.FeatureList)
            {
                Console.WriteLine($"Feature {feature.strFeatureName} v{feature.nMajorVer}.{feature.nMinorVer} from {feature.strVendorName}, type {feature.eLicenseType}: {feature.nUsedLicCount}/{feature.nAvailableLicCount} used, {feature.strStartDate} to {feature.strEndDate}");
                foreach (var hostid in feature.ClientLicenseHostid)
                    Console.WriteLine($"  client host id {hostid.eHostidType} {hostid.strDescription}: {hostid.strValue}");
                foreach (var hostid in feature.ServerLicenseHostid)
                    Console.WriteLine($"  server host id {hostid.eHostidType} {hostid.strDescription}: {hostid.strValue}");
                Console.WriteLine($"  time zones: {string.Join(", ", feature.sTimeZones)}");
            }
            foreach (var user in info.UserList)
            {
                Console.WriteLine($"User {user.strUsername} on {user.strHostname} ({user.strIP}) since {user.strLoginTime}");
                foreach (var lease in user.LeaseList)
                    Console.WriteLine($"  lease {lease.strUniqueID}: {lease.nLeaseCount} x {lease.strFeatureName} from {lease.strCheckoutTime}, borrowed until {lease.strBorrowExpireTime}");
                foreach (var queue in user.QueueList)
                    Console.WriteLine($"  queued {queue.nQueueCount} x {queue.strFeatureName} at {queue.strQueueTime}");
            }
        }
    }
}
