/*
 * Copies native license-server records into managed objects. The LMX_LICENSE_INFO pointer
 * constructor reads fields at fixed byte offsets and then walks two singly linked native lists,
 * features and client users, building an LMX_FEATURE_INFO or LMX_CLIENT_USER for each node. Each
 * user then walks its own lease and queue lists. Each feature record embeds two blocks of
 * fixed-stride host-id records, which LMX_HELPER.ConvertHostids turns into LMX_HOSTID arrays.
 * Strings are copied from null-terminated byte strings and no pointer is kept, so the managed
 * graph does not refer back to the native memory once construction returns.
 */
using System;
using System.Collections.Generic; 

namespace SelroVik
{
	/// <summary>
	/// One host identifier: its type, a description and its value. ConvertHostids builds these from
	/// native records, or a caller can set the properties directly.
	/// </summary>
	public class LMX_HOSTID
	{
        private LMX_HOSTID_TYPE _eHostidType;
        public LMX_HOSTID_TYPE eHostidType
        {
            get
            {
                return this._eHostidType;
            }
            set
            {
                this._eHostidType = value;
            }
        }

        private string _strDescription;
        public string strDescription
        {
            get
            {
                return this._strDescription;
            }
            set
            {
                this._strDescription = value;
            }
        }

        private string _strValue;
        public string strValue
        {
            get
            {
                return this._strValue;
            }
            set
            {
                this._strValue = value;
            }
        }
    }
}

namespace SelroVik
{
internal class LMX_HELPER
{
    /// <summary>
    /// Builds nHostids LMX_HOSTID objects from a contiguous native block whose records sit 784
    /// bytes apart. It steps one byte pointer through the block and reaches all three fields of
    /// each record from that pointer. The result keeps the native order.
    /// </summary>
    unsafe public static LMX_HOSTID[] ConvertHostids(_LMX_HOSTID* LmxHostid, int nHostids)
    {
		LMX_HOSTID[] array;
		int num;
		byte* ptr;
		// The array length is nHostids. A count of zero returns an empty array and skips the loop.
		// A negative count throws OverflowException here, before any memory is read.
		array = new LMX_HOSTID[nHostids];
		num = 0;
		if (0 < nHostids)
		{
			// The pointer is placed on the value field, 261 bytes into the first record. The type
			// and description are reached by subtracting from it rather than by keeping a second
			// pointer.
			ptr = (byte*)LmxHostid + 261;
			do
			{
				array[num] = new LMX_HOSTID();
				// 261 - 261 = 0, so the type is the 32-bit int at the start of each record, cast
				// straight to the enum without any range check.
				array[num].eHostidType = (LMX_HOSTID_TYPE)(*(int*)(ptr - 261));
				// 261 - 257 = 4, so the description string starts 4 bytes into the record, right
				// after the type.
				array[num].strDescription = new string((sbyte*)(ptr - 257));
				array[num].strValue = new string((sbyte*)ptr);
				num++;
				// Moves to the next record. For the second record (num = 1) the type is at base +
				// 784, the description at base + 788 and the value at base + 1045.
				ptr = ptr + 784;
			}
			while (num < nHostids);
		}
		return array;
    }
}
}



namespace SelroVik
{
	/// <summary>
	/// Managed copy of one native feature record. It holds names, dates, counts, limits, host-id
	/// arrays and time zones. The pointer constructor fills every member, while the parameterless
	/// one leaves everything null or zero.
	/// </summary>
	public class LMX_FEATURE_INFO
	{
        private string _strFeatureName;
        public string strFeatureName
        {
            get
            {
                return this._strFeatureName;
            }
            set
            {
                this._strFeatureName = value;
            }
        }

        private string _strVendorName;
        public string strVendorName
        {
            get
            {
                return this._strVendorName;
            }
            set
            {
                this._strVendorName = value;
            }
        }

        private string _strStartDate;
        public string strStartDate
        {
            get
            {
                return this._strStartDate;
            }
            set
            {
                this._strStartDate = value;
            }
        }

        private string _strEndDate;
        public string strEndDate
        {
            get
            {
                return this._strEndDate;
            }
            set
            {
                this._strEndDate = value;
            }
        }

        private string _strActualExpireTime;
        public string strActualExpireTime
        {
            get
            {
                return this._strActualExpireTime;
            }
            set
            {
                this._strActualExpireTime = value;
            }
        }

        private string _strMaintenanceStartDate;
        public string strMaintenanceStartDate
        {
            get
            {
                return this._strMaintenanceStartDate;
            }
            set
            {
                this._strMaintenanceStartDate = value;
            }
        }

        private string _strMaintenanceEndDate;
        public string strMaintenanceEndDate
        {
            get
            {
                return this._strMaintenanceEndDate;
            }
            set
            {
                this._strMaintenanceEndDate = value;
            }
        }

        private string _strIssuedDate;
        public string strIssuedDate
        {
            get
            {
                return this._strIssuedDate;
            }
            set
            {
                this._strIssuedDate = value;
            }
        }

        private string _strPlatforms;
        public string strPlatforms
        {
            get
            {
                return this._strPlatforms;
            }
            set
            {
                this._strPlatforms = value;
            }
        }

        private string _strComment;
        public string strComment
        {
            get
            {
                return this._strComment;
            }
            set
            {
                this._strComment = value;
            }
        }

        private string _strData;
        public string strData
        {
            get
            {
                return this._strData;
            }
            set
            {
                this._strData = value;
            }
        }

        private string _strLicensee;
        public string strLicensee
        {
            get
            {
                return this._strLicensee;
            }
            set
            {
                this._strLicensee = value;
            }
        }

        private string _strKeyComment;
        public string strKeyComment
        {
            get
            {
                return this._strKeyComment;
            }
            set
            {
                this._strKeyComment = value;
            }
        }

        private string _strKey;
        public string strKey
        {
            get
            {
                return this._strKey;
            }
            set
            {
                this._strKey = value;
            }
        }

        private string _strOptions;
        public string strOptions
        {
            get
            {
                return this._strOptions;
            }
            set
            {
                this._strOptions = value;
            }
        }

        private string _strSN;
        public string strSN
        {
            get
            {
                return this._strSN;
            }
            set
            {
                this._strSN = value;
            }
        }

        private int _nAvailableLicCount;
        public int nAvailableLicCount
        {
            get
            {
                return this._nAvailableLicCount;
            }
            set
            {
                this._nAvailableLicCount = value;
            }
        }

        private int _nUsedLicCount;
        public int nUsedLicCount
        {
            get
            {
                return this._nUsedLicCount;
            }
            set
            {
                this._nUsedLicCount = value;
            }
        }

        private int _nMajorVer;
        public int nMajorVer
        {
            get
            {
                return this._nMajorVer;
            }
            set
            {
                this._nMajorVer = value;
            }
        }

        private int _nMinorVer;
        public int nMinorVer
        {
            get
            {
                return this._nMinorVer;
            }
            set
            {
                this._nMinorVer = value;
            }
        }

        private int _nSoftLimit;
        public int nSoftLimit
        {
            get
            {
                return this._nSoftLimit;
            }
            set
            {
                this._nSoftLimit = value;
            }
        }

        private int _nShareCode;
        public int nShareCode
        {
            get
            {
                return this._nShareCode;
            }
            set
            {
                this._nShareCode = value;
            }
        }

        private LMX_LICENSE_TYPE _eLicenseType;
        public LMX_LICENSE_TYPE eLicenseType
        {
            get
            {
                return this._eLicenseType;
            }
            set
            {
                this._eLicenseType = value;
            }
        }

        private int _nKeyType;
        public int nKeyType
        {
            get
            {
                return this._nKeyType;
            }
            set
            {
                this._nKeyType = value;
            }
        }

        private string _strPath;
        public string strPath
        {
            get
            {
                return this._strPath;
            }
            set
            {
                this._strPath = value;
            }
        }

        private int _nClientLicenseHostids;
        public int nClientLicenseHostids
        {
            get
            {
                return this._nClientLicenseHostids;
            }
            set
            {
                this._nClientLicenseHostids = value;
            }
        }

        private int _nServerLicenseHostids;
        public int nServerLicenseHostids
        {
            get
            {
                return this._nServerLicenseHostids;
            }
            set
            {
                this._nServerLicenseHostids = value;
            }
        }

        /// <summary>
        /// When built from a native record, the array length equals nClientLicenseHostids, because
        /// both come from the same count at offset 59580.
        /// </summary>
        private LMX_HOSTID[] _clientLicenseHostid;
        public LMX_HOSTID[] ClientLicenseHostid
        {
            get
            {
                return this._clientLicenseHostid;
            }
            set
            {
                this._clientLicenseHostid = value;
            }
        }

        private LMX_HOSTID[] _serverLicenseHostid;
        public LMX_HOSTID[] ServerLicenseHostid
        {
            get
            {
                return this._serverLicenseHostid;
            }
            set
            {
                this._serverLicenseHostid = value;
            }
        }

        private int _nHoldSeconds;
        public int nHoldSeconds
        {
            get
            {
                return this._nHoldSeconds;
            }
            set
            {
                this._nHoldSeconds = value;
            }
        }

        private int _nMinCheckoutSeconds;
        public int nMinCheckoutSeconds
        {
            get
            {
                return this._nMinCheckoutSeconds;
            }
            set
            {
                this._nMinCheckoutSeconds = value;
            }
        }

        private int _nBorrowHours;
        public int nBorrowHours
        {
            get
            {
                return this._nBorrowHours;
            }
            set
            {
                this._nBorrowHours = value;
            }
        }

        private int _nGraceHours;
        public int nGraceHours
        {
            get
            {
                return this._nGraceHours;
            }
            set
            {
                this._nGraceHours = value;
            }
        }

        private int _nActualBorrowHours;
        public int nActualBorrowHours
        {
            get
            {
                return this._nActualBorrowHours;
            }
            set
            {
                this._nActualBorrowHours = value;
            }
        }

        private string _strUniqueID;
        public string strUniqueID
        {
            get
            {
                return this._strUniqueID;
            }
            set
            {
                this._strUniqueID = value;
            }
        }

        private int _nSystemClockCheck;
        public int nSystemClockCheck
        {
            get
            {
                return this._nSystemClockCheck;
            }
            set
            {
                this._nSystemClockCheck = value;
            }
        }

        private int _nHostidLicenseMatchRate;
        public int nHostidLicenseMatchRate
        {
            get
            {
                return this._nHostidLicenseMatchRate;
            }
            set
            {
                this._nHostidLicenseMatchRate = value;
            }
        }

        private int _nHostidActualMatchRate;
        public int nHostidActualMatchRate
        {
            get
            {
                return this._nHostidActualMatchRate;
            }
            set
            {
                this._nHostidActualMatchRate = value;
            }
        }

        private int _nUserBasedCount;
        public int nUserBasedCount
        {
            get
            {
                return this._nUserBasedCount;
            }
            set
            {
                this._nUserBasedCount = value;
            }
        }

        private int _nHostBasedCount;
        public int nHostBasedCount
        {
            get
            {
                return this._nHostBasedCount;
            }
            set
            {
                this._nHostBasedCount = value;
            }
        }

        /// <summary>
        /// When built from a native record, the array length equals nTimeZonesCount.
        /// </summary>
        private int[] _sTimeZones;
        public int[] sTimeZones
        {
            get
            {
                return this._sTimeZones;
            }
            set
            {
                this._sTimeZones = value;
            }
        }

        private int _nTimeZonesCount;
        public int nTimeZonesCount
        {
            get
            {
                return this._nTimeZonesCount;
            }
            set
            {
                this._nTimeZonesCount = value;
            }
        }

        private int _nTrialUses;
        public int nTrialUses
        {
            get
            {
                return this._nTrialUses;
            }
            set
            {
                this._nTrialUses = value;
            }
        }

        /// <summary>
        /// Unlike the other members this is a public field, not a property. Only the pointer
        /// constructor sets it, from offset 86008.
        /// </summary>
        public int nBlacklisted;

        /// <summary>
        /// Reads every member from fixed byte offsets in the native record. Each string is copied
        /// up to its null terminator. Each read is independent of the others, so the order of the
        /// statements does not affect the result.
        /// </summary>
        unsafe public LMX_FEATURE_INFO(_LMX_FEATURE_INFO* pFI)
        {
            // The feature name starts at offset 0 and the vendor name at 65.
            this._strFeatureName = new string((sbyte*)pFI);
            this._strVendorName = new string((sbyte*)pFI + 65);
            // The date strings start 257 bytes apart: 130, 387, 644, 901, 1158 and 1415, followed
            // by the platforms string at 1672.
            this._strStartDate = new string((sbyte*)pFI + 130);
            this._strEndDate = new string((sbyte*)pFI + 387);
            this._strActualExpireTime = new string((sbyte*)pFI + 644);
            this._strMaintenanceStartDate = new string((sbyte*)pFI + 901);
            this._strMaintenanceEndDate = new string((sbyte*)pFI + 1158);
            this._strIssuedDate = new string((sbyte*)pFI + 1415);
            this._strPlatforms = new string((sbyte*)pFI + 1672);
            // The integer block begins here. Available count is at 59280, then used count at 59288
            // and the version numbers at 59292 and 59296. Each later int follows 4 bytes after the
            // previous one, up to the key type at 59312.
            this._nAvailableLicCount = *(int*)((byte*)pFI + 59280);
            this._nUsedLicCount = *(int*)((byte*)pFI + 59288);
            this._nMajorVer = *(int*)((byte*)pFI + 59292);
            this._nMinorVer = *(int*)((byte*)pFI + 59296);
            this._nSoftLimit = *(int*)((byte*)pFI + 59300);
            this._nShareCode = *(int*)((byte*)pFI + 59304);
            // The license type is read directly as the enum, not through an int cast as in the
            // host-id records. Either way, no range check is done.
            this._eLicenseType = *(LMX_LICENSE_TYPE*)((byte*)pFI + 59308);
            this._nKeyType = *(int*)((byte*)pFI + 59312);
            this._strPath = new string((sbyte*)pFI + 59316);
            // Both host-id counts are stored here and then read again from the same offsets as the
            // lengths passed to ConvertHostids.
            this._nClientLicenseHostids = *(int*)((byte*)pFI + 59580);
            this._nServerLicenseHostids = *(int*)((byte*)pFI + 59584);
            // Client host-id records start at 59588 and server records at 72132. The gap is 12544
            // bytes, or 16 strides of 784. The hold-seconds field at 84676 lies another 16 strides
            // after the server block.
            this._clientLicenseHostid = LMX_HELPER.ConvertHostids((_LMX_HOSTID*)((byte*)pFI + 59588), *(int*)((byte*)pFI + 59580));
            this._serverLicenseHostid = LMX_HELPER.ConvertHostids((_LMX_HOSTID*)((byte*)pFI + 72132), *(int*)((byte*)pFI + 59584));
            this._nHoldSeconds = *(int*)((byte*)pFI + 84676);
            this._nMinCheckoutSeconds = *(int*)((byte*)pFI + 84680);
            this._nBorrowHours = *(int*)((byte*)pFI + 84684);
            this._nGraceHours = *(int*)((byte*)pFI + 84688);
            this._nActualBorrowHours = *(int*)((byte*)pFI + 84692);
            this._strUniqueID = new string((sbyte*)pFI + 84696);
            // These long strings are read out of offset order. In ascending order they are comment
            // 1929, data 10122, licensee 18315, key comment 26508, options 34701, serial 42894 and
            // key 51087. Each starts 8193 bytes after the previous one.
            this._strOptions = new string((sbyte*)pFI + 34701);
            this._strSN = new string((sbyte*)pFI + 42894);
            this._strComment = new string((sbyte*)pFI + 1929);
            this._strData = new string((sbyte*)pFI + 10122);
            this._strLicensee = new string((sbyte*)pFI + 18315);
            this._strKeyComment = new string((sbyte*)pFI + 26508);
            this._strKey = new string((sbyte*)pFI + 51087);
            this._nSystemClockCheck = *(int*)((byte*)pFI + 84956);
            this._nHostidLicenseMatchRate = *(int*)((byte*)pFI + 84960);
            this._nHostidActualMatchRate = *(int*)((byte*)pFI + 84964);
            this._nUserBasedCount = *(int*)((byte*)pFI + 84968);
            this._nHostBasedCount = *(int*)((byte*)pFI + 84972);
            // The time-zone array is sized from the count at offset 86000. A zero count gives an
            // empty array, and a negative count throws OverflowException.
            int[] sIntArray = new int[*(int*)((byte*)pFI + 86000)];
            this._sTimeZones = sIntArray;
            int i = 0;
            // The copy runs only when the count is positive. The loop rereads the count from
            // native memory on each check.
            if (i < *(int*)((byte*)pFI + 86000))
            {
                // Time-zone values are consecutive 32-bit ints starting at 84976. That is 1024
                // bytes, or 256 ints, before the count field.
                int* pTimeZone = (int*)((byte*)pFI + 84976);					

                do
                {
                    // With a count of 3 this copies the ints at offsets 84976, 84980 and 84984
                    // into elements 0, 1 and 2.
                    sIntArray[i] = *pTimeZone;

                    i += 1;
                    pTimeZone += 1;
                } while (i < *(int*)((byte*)pFI + 86000));
            }
            // This stores the same count that sized the array, so the two agree.
            this._nTimeZonesCount = *(int*)((byte*)pFI + 86000);
            this._nTrialUses = *(int*)((byte*)pFI + 86004);
            this.nBlacklisted = *(int*)((byte*)pFI + 86008);
        }

        /// <summary>
        /// Leaves all strings, arrays and the host-id arrays null and every number zero, for
        /// callers that fill the object by hand.
        /// </summary>
        public LMX_FEATURE_INFO()
        {
        }
    }
}



namespace SelroVik
{
	/// <summary>
	/// Managed copy of one native queue node attached to a client user.
	/// </summary>
	public class LMX_CLIENT_QUEUE
	{
        private string _strFeatureName;
        public string strFeatureName
        {
            get
            {
                return this._strFeatureName;
            }
            set
            {
                this._strFeatureName = value;
            }
        }

        private int _nQueueCount;
        public int nQueueCount
        {
            get
            {
                return this._nQueueCount;
            }
            set
            {
                this._nQueueCount = value;
            }
        }

        private string _strQueueTime;
        public string strQueueTime
        {
            get
            {
                return this._strQueueTime;
            }
            set
            {
                this._strQueueTime = value;
            }
        }

        /// <summary>
        /// Reads the feature name at offset 0, the queue count at 68 and the queue time string at
        /// 72. It does not follow the next link at 332; LMX_CLIENT_USER walks that.
        /// </summary>
        unsafe public LMX_CLIENT_QUEUE(_LMX_CLIENT_QUEUE* pQueue)
        {
            this._strFeatureName = new string((sbyte*)pQueue);
            this._nQueueCount = *(int*)((byte*)pQueue + 68);
            this._strQueueTime = new string((sbyte*)pQueue + 72);
        }

        /// <summary>
        /// Leaves both strings null and the count zero.
        /// </summary>
        public LMX_CLIENT_QUEUE()
        {
        }
    }
}

namespace SelroVik
{
	/// <summary>
	/// Managed copy of one native lease node attached to a client user.
	/// </summary>
	public class LMX_CLIENT_LEASE
	{
        private string _strFeatureName;
        public string strFeatureName
        {
            get
            {
                return this._strFeatureName;
            }
            set
            {
                this._strFeatureName = value;
            }
        }

        private string _strUniqueID;
        public string strUniqueID
        {
            get
            {
                return this._strUniqueID;
            }
            set
            {
                this._strUniqueID = value;
            }
        }

        private int _nLeaseCount;
        public int nLeaseCount
        {
            get
            {
                return this._nLeaseCount;
            }
            set
            {
                this._nLeaseCount = value;
            }
        }

        private string _strCheckoutTime;
        public string strCheckoutTime
        {
            get
            {
                return this._strCheckoutTime;
            }
            set
            {
                this._strCheckoutTime = value;
            }
        }

        private string _strBorrowExpireTime;
        public string strBorrowExpireTime
        {
            get
            {
                return this._strBorrowExpireTime;
            }
            set
            {
                this._strBorrowExpireTime = value;
            }
        }

        /// <summary>
        /// Reads the feature name at offset 0, the unique ID at 65, the lease count at 324, and the
        /// checkout time at 328. The borrow expiry follows at 585, which is 328 + 257. The next
        /// link at 1872 is followed by LMX_CLIENT_USER, not here.
        /// </summary>
        unsafe public LMX_CLIENT_LEASE(_LMX_CLIENT_LEASE* pLease)
        {
            this._strFeatureName = new string((sbyte*)pLease);
            this._strUniqueID = new string((sbyte*)pLease + 65);
            this._nLeaseCount = *(int*)((byte*)pLease + 324);
            this._strCheckoutTime = new string((sbyte*)pLease + 328);
            this._strBorrowExpireTime = new string((sbyte*)pLease + 585);
        }

        /// <summary>
        /// Leaves every string null and the count zero.
        /// </summary>
        public LMX_CLIENT_LEASE()
        {
        }
    }
}



namespace SelroVik
{
	/// <summary>
	/// Managed copy of one connected client. It holds the client's address, names, login time, and
	/// the leases and queue entries gathered from its two native linked lists.
	/// </summary>
	public class LMX_CLIENT_USER
	{
        private string _strIP;
        public string strIP
        {
            get
            {
                return this._strIP;
            }
            set
            {
                this._strIP = value;
            }
        }

        private string _strUsername;
        public string strUsername
        {
            get
            {
                return this._strUsername;
            }
            set
            {
                this._strUsername = value;
            }
        }

        private string _strHostname;
        public string strHostname
        {
            get
            {
                return this._strHostname;
            }
            set
            {
                this._strHostname = value;
            }
        }

        private string _strLoginTime;
        public string strLoginTime
        {
            get
            {
                return this._strLoginTime;
            }
            set
            {
                this._strLoginTime = value;
            }
        }

        /// <summary>
        /// The pointer constructor always sets this to a list, which may be empty. The
        /// parameterless constructor leaves it null.
        /// </summary>
        private List<LMX_CLIENT_LEASE> _leaseList;
        public List<LMX_CLIENT_LEASE> LeaseList
        {
            get
            {
                return this._leaseList;
            }
            set
            {
                this._leaseList = value;
            }
        }

        private List<LMX_CLIENT_QUEUE> _queueList;
        public List<LMX_CLIENT_QUEUE> QueueList
        {
            get
            {
                return this._queueList;
            }
            set
            {
                this._queueList = value;
            }
        }

        /// <summary>
        /// The four strings start 257 bytes apart: IP at 0, username at 257, hostname at 514 and
        /// login time at 771.
        /// </summary>
        unsafe public LMX_CLIENT_USER(_LMX_CLIENT_USER* pUser)
        {
			this._strIP = new string((sbyte*)pUser);
            this._strUsername = new string((sbyte*)pUser + 257);
            this._strHostname = new string((sbyte*)pUser + 514);
            this._strLoginTime = new string((sbyte*)pUser + 771);
            // Both lists are created before the walks, so a user with no leases or queue entries
            // gets empty lists rather than null.
            this._leaseList = new List<LMX_CLIENT_LEASE>();
            this._queueList = new List<LMX_CLIENT_QUEUE>();
			_LMX_CLIENT_QUEUE* pQueue;
			// The lease list head is a 32-bit int at offset 1028, cast to a pointer. A zero value
			// means no leases and skips the loop.
			_LMX_CLIENT_LEASE* pLease = (_LMX_CLIENT_LEASE*)(*(int*)((byte*)pUser + 1028));
			if (pLease != null)
			{
				do
				{
					// Each node is copied before its next link is read, so nodes are added in
					// native list order.
					this._leaseList.Add(new LMX_CLIENT_LEASE(pLease));
					// The next-lease link is the 32-bit int at offset 1872 of each lease node. The
					// walk stops at the first zero link.
					pLease = (_LMX_CLIENT_LEASE*)(*(int*)((byte*)pLease + 1872));
				}
				while (pLease != null);
			}
			// The queue list head is a 32-bit int at offset 1032. Each queue node's next link is
			// at offset 332.
			pQueue = (_LMX_CLIENT_QUEUE*)(*(int*)((byte*)pUser + 1032));
			if (pQueue != null)
			{
				do
				{
					this._queueList.Add(new LMX_CLIENT_QUEUE(pQueue));
					pQueue = (_LMX_CLIENT_QUEUE*)(*(int*)((byte*)pQueue + 332));
				}
				while (pQueue != null);
			}
        }

        /// <summary>
        /// Leaves every string and both lists null.
        /// </summary>
        public LMX_CLIENT_USER()
        {
        }
    }
}



namespace SelroVik
{
	/// <summary>
	/// Managed copy of the top-level native license record. Its pointer constructor is the entry
	/// point that builds the whole object graph of features, users, leases and queue entries.
	/// </summary>
	public class LMX_LICENSE_INFO
	{
        private LMX_LICENSE_TYPE _eLicenseType;
        public LMX_LICENSE_TYPE eLicenseType
        {
            get
            {
                return this._eLicenseType;
            }
            set
            {
                this._eLicenseType = value;
            }
        }

        private string _strPath;
        public string strPath
        {
            get
            {
                return this._strPath;
            }
            set
            {
                this._strPath = value;
            }
        }

        private int _nPort;
        public int nPort
        {
            get
            {
                return this._nPort;
            }
            set
            {
                this._nPort = value;
            }
        }

        private string _strVendorName;
        public string strVendorName
        {
            get
            {
                return this._strVendorName;
            }
            set
            {
                this._strVendorName = value;
            }
        }

        private string _strVersion;
        public string strVersion
        {
            get
            {
                return this._strVersion;
            }
            set
            {
                this._strVersion = value;
            }
        }

        private int _nServerUptimeSeconds;
        public int nServerUptimeSeconds
        {
            get
            {
                return this._nServerUptimeSeconds;
            }
            set
            {
                this._nServerUptimeSeconds = value;
            }
        }

        private LMX_STATUS _lmxStat;
        public LMX_STATUS LmxStat
        {
            get
            {
                return this._lmxStat;
            }
            set
            {
                this._lmxStat = value;
            }
        }

        /// <summary>
        /// Three path strings when built from a native record, or null from the parameterless
        /// constructor.
        /// </summary>
        private string[] _halPath;
        public string[] HalPath
        {
            get
            {
                return this._halPath;
            }
            set
            {
                this._halPath = value;
            }
        }

        private List<LMX_FEATURE_INFO> _featureList;
        public List<LMX_FEATURE_INFO> FeatureList
        {
            get
            {
                return this._featureList;
            }
            set
            {
                this._featureList = value;
            }
        }

        private List<LMX_CLIENT_USER> _userList;
        public List<LMX_CLIENT_USER> UserList
        {
            get
            {
                return this._userList;
            }
            set
            {
                this._userList = value;
            }
        }

        /// <summary>
        /// Reads the header fields at fixed offsets, copies three path strings, and then walks the
        /// feature and user linked lists. Each list is walked from its head pointer until the first
        /// zero link.
        /// </summary>
        unsafe public LMX_LICENSE_INFO(_LMX_LICENSE_INFO* pLicenseInfo)
        {
            this._strPath = new string((sbyte*)pLicenseInfo + 4);
            this._nPort = *(int*)((byte*)pLicenseInfo + 8208);
            // The license type is the 32-bit int at offset 0, read as an int and cast to the enum.
            // The path string starts right after it at offset 4.
            this._eLicenseType = (LMX_LICENSE_TYPE)(*(int*)pLicenseInfo);
            this._strVendorName = new string((sbyte*)pLicenseInfo + 8212);
            this._strVersion = new string((sbyte*)pLicenseInfo + 8469);
            this._nServerUptimeSeconds = *(int*)((byte*)pLicenseInfo + 8728);
            // The status is read directly as LMX_STATUS from offset 2056, with no range check.
            this._lmxStat = *(LMX_STATUS*)((byte*)pLicenseInfo + 2056);
            this._featureList = new List<LMX_FEATURE_INFO>();
            this._userList = new List<LMX_CLIENT_USER>();
            
			
			int num;
			byte* pHalPath;
			// The path array always has length 3. The strings start at 2060, 4109 and 6158, each
			// 2049 bytes apart. The block ends at 2060 + 3 × 2049 = 8207, just before the port at
			// 8208.
			this._halPath = new string[3];
			num = 0;
			pHalPath = (byte*)pLicenseInfo + 2060;
			do
			{
				this._halPath[num] = new string((sbyte*)pHalPath);
				num += 1;
				pHalPath = pHalPath + 2049;
			} while (num < 3);
			// The feature list head is a 32-bit int at offset 8732. A zero value leaves
			// FeatureList empty.
			_LMX_FEATURE_INFO* pFeature = (_LMX_FEATURE_INFO*)(*(int*)((byte*)pLicenseInfo + 8732));
			if (pFeature != null)
			{
				do
				{
					this._featureList.Add(new LMX_FEATURE_INFO(pFeature));
					// Each feature node's next link is the 32-bit int at offset 86020. Features
					// are added in native list order.
					pFeature = (_LMX_FEATURE_INFO*)(*(int*)((byte*)pFeature + 86020));
				}
				while (pFeature != null);
			}
			// The user list head is at offset 8736. Each user node's next link is at offset 1040,
			// and users keep their native order.
			_LMX_CLIENT_USER* pUser = (_LMX_CLIENT_USER*)(*(int*)((byte*)pLicenseInfo + 8736));
			if (pUser != null)
			{
				do
				{
					// Each LMX_CLIENT_USER constructor walks that user's lease and queue lists
					// before the next user is reached.
					this._userList.Add(new LMX_CLIENT_USER(pUser));
					pUser = (_LMX_CLIENT_USER*)(*(int*)((byte*)pUser + 1040));
				}
				while (pUser != null);
			}
        }

        /// <summary>
        /// Leaves FeatureList, UserList and HalPath null, unlike the pointer constructor, which
        /// always creates them.
        /// </summary>
        public LMX_LICENSE_INFO()
        {
        }
    }
}
