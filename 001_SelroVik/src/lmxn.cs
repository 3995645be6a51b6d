using System;
using System.Collections.Generic; 

namespace SelroVik
{
	public class LMX_HOSTID
	{
        private LMX_HOSTID_TYPE ki;
        public LMX_HOSTID_TYPE eHostidType
        {
            get
            {
                return this.ki;
            }
            set
            {
                this.ki = value;
            }
        }

        private string kj;
        public string strDescription
        {
            get
            {
                return this.kj;
            }
            set
            {
                this.kj = value;
            }
        }

        private string kk;
        public string strValue
        {
            get
            {
                return this.kk;
            }
            set
            {
                this.kk = value;
            }
        }
    }
}

namespace SelroVik
{
internal class LMX_HELPER
{
    /// <summary>
    /// Copies nHostids fixed-size native host-id records into managed objects. A count of zero or
    /// less gives an empty array, and nothing is read from LmxHostid. The caller must make sure the
    /// buffer holds at least nHostids records.
    /// </summary>
    unsafe public static SelroVik.LMX_HOSTID[] ConvertHostids(_LMX_HOSTID* LmxHostid, int nHostids)
    {
		SelroVik.LMX_HOSTID[] array;
		int num;
		byte* ptr;
		array = new SelroVik.LMX_HOSTID[nHostids];
		num = 0;
		if (0 < nHostids)
		{
			// Each native host-id record is 784 bytes: an int type at offset 0, a description
			// string at offset 4 and a value string at offset 261. The pointer starts at the value
			// field, so the other two are read backward from it (ptr - 261, ptr - 257).
			ptr = (byte*)LmxHostid + 261;
			do
			{
				array[num] = new SelroVik.LMX_HOSTID();
				array[num].eHostidType = (LMX_HOSTID_TYPE)(*(int*)(ptr - 261));
				array[num].strDescription = new string((sbyte*)(ptr - 257));
				array[num].strValue = new string((sbyte*)ptr);
				num++;
				// This stride must match the native record size. If it is wrong, every record
				// after the first is read from the wrong place.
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
	public class LMX_FEATURE_INFO
	{
        private string kl;
        public string strFeatureName
        {
            get
            {
                return this.kl;
            }
            set
            {
                this.kl = value;
            }
        }

        private string km;
        public string strVendorName
        {
            get
            {
                return this.km;
            }
            set
            {
                this.km = value;
            }
        }

        private string kn;
        public string strStartDate
        {
            get
            {
                return this.kn;
            }
            set
            {
                this.kn = value;
            }
        }

        private string ko;
        public string strEndDate
        {
            get
            {
                return this.ko;
            }
            set
            {
                this.ko = value;
            }
        }

        private string kp;
        public string strActualExpireTime
        {
            get
            {
                return this.kp;
            }
            set
            {
                this.kp = value;
            }
        }

        private string kq;
        public string strMaintenanceStartDate
        {
            get
            {
                return this.kq;
            }
            set
            {
                this.kq = value;
            }
        }

        private string kr;
        public string strMaintenanceEndDate
        {
            get
            {
                return this.kr;
            }
            set
            {
                this.kr = value;
            }
        }

        private string ks;
        public string strIssuedDate
        {
            get
            {
                return this.ks;
            }
            set
            {
                this.ks = value;
            }
        }

        private string kt;
        public string strPlatforms
        {
            get
            {
                return this.kt;
            }
            set
            {
                this.kt = value;
            }
        }

        private string ku;
        public string strComment
        {
            get
            {
                return this.ku;
            }
            set
            {
                this.ku = value;
            }
        }

        private string kv;
        public string strData
        {
            get
            {
                return this.kv;
            }
            set
            {
                this.kv = value;
            }
        }

        private string kw;
        public string strLicensee
        {
            get
            {
                return this.kw;
            }
            set
            {
                this.kw = value;
            }
        }

        private string kx;
        public string strKeyComment
        {
            get
            {
                return this.kx;
            }
            set
            {
                this.kx = value;
            }
        }

        private string ky;
        public string strKey
        {
            get
            {
                return this.ky;
            }
            set
            {
                this.ky = value;
            }
        }

        private string kz;
        public string strOptions
        {
            get
            {
                return this.kz;
            }
            set
            {
                this.kz = value;
            }
        }

        private string la;
        public string strSN
        {
            get
            {
                return this.la;
            }
            set
            {
                this.la = value;
            }
        }

        private int lb;
        public int nAvailableLicCount
        {
            get
            {
                return this.lb;
            }
            set
            {
                this.lb = value;
            }
        }

        private int lc;
        public int nUsedLicCount
        {
            get
            {
                return this.lc;
            }
            set
            {
                this.lc = value;
            }
        }

        private int ld;
        public int nMajorVer
        {
            get
            {
                return this.ld;
            }
            set
            {
                this.ld = value;
            }
        }

        private int le;
        public int nMinorVer
        {
            get
            {
                return this.le;
            }
            set
            {
                this.le = value;
            }
        }

        private int lf;
        public int nSoftLimit
        {
            get
            {
                return this.lf;
            }
            set
            {
                this.lf = value;
            }
        }

        private int lg;
        public int nShareCode
        {
            get
            {
                return this.lg;
            }
            set
            {
                this.lg = value;
            }
        }

        private LMX_LICENSE_TYPE lh;
        public LMX_LICENSE_TYPE eLicenseType
        {
            get
            {
                return this.lh;
            }
            set
            {
                this.lh = value;
            }
        }

        private int li;
        public int nKeyType
        {
            get
            {
                return this.li;
            }
            set
            {
                this.li = value;
            }
        }

        private string lj;
        public string strPath
        {
            get
            {
                return this.lj;
            }
            set
            {
                this.lj = value;
            }
        }

        private int lk;
        public int nClientLicenseHostids
        {
            get
            {
                return this.lk;
            }
            set
            {
                this.lk = value;
            }
        }

        private int ll;
        public int nServerLicenseHostids
        {
            get
            {
                return this.ll;
            }
            set
            {
                this.ll = value;
            }
        }

        private LMX_HOSTID[] lm;
        public LMX_HOSTID[] ClientLicenseHostid
        {
            get
            {
                return this.lm;
            }
            set
            {
                this.lm = value;
            }
        }

        private LMX_HOSTID[] ln;
        public LMX_HOSTID[] ServerLicenseHostid
        {
            get
            {
                return this.ln;
            }
            set
            {
                this.ln = value;
            }
        }

        private int lo;
        public int nHoldSeconds
        {
            get
            {
                return this.lo;
            }
            set
            {
                this.lo = value;
            }
        }

        private int lp;
        public int nMinCheckoutSeconds
        {
            get
            {
                return this.lp;
            }
            set
            {
                this.lp = value;
            }
        }

        private int lq;
        public int nBorrowHours
        {
            get
            {
                return this.lq;
            }
            set
            {
                this.lq = value;
            }
        }

        private int lr;
        public int nGraceHours
        {
            get
            {
                return this.lr;
            }
            set
            {
                this.lr = value;
            }
        }

        private int ls;
        public int nActualBorrowHours
        {
            get
            {
                return this.ls;
            }
            set
            {
                this.ls = value;
            }
        }

        private string lt;
        public string strUniqueID
        {
            get
            {
                return this.lt;
            }
            set
            {
                this.lt = value;
            }
        }

        private int lu;
        public int nSystemClockCheck
        {
            get
            {
                return this.lu;
            }
            set
            {
                this.lu = value;
            }
        }

        private int lv;
        public int nHostidLicenseMatchRate
        {
            get
            {
                return this.lv;
            }
            set
            {
                this.lv = value;
            }
        }

        private int lw;
        public int nHostidActualMatchRate
        {
            get
            {
                return this.lw;
            }
            set
            {
                this.lw = value;
            }
        }

        private int lx;
        public int nUserBasedCount
        {
            get
            {
                return this.lx;
            }
            set
            {
                this.lx = value;
            }
        }

        private int ly;
        public int nHostBasedCount
        {
            get
            {
                return this.ly;
            }
            set
            {
                this.ly = value;
            }
        }

        private int[] lz;
        public int[] sTimeZones
        {
            get
            {
                return this.lz;
            }
            set
            {
                this.lz = value;
            }
        }

        private int ma;
        public int nTimeZonesCount
        {
            get
            {
                return this.ma;
            }
            set
            {
                this.ma = value;
            }
        }

        private int mb;
        public int nTrialUses
        {
            get
            {
                return this.mb;
            }
            set
            {
                this.mb = value;
            }
        }

        public int nBlacklisted;

        /// <summary>
        /// Copies one native feature record through fixed byte offsets into its layout. Every
        /// offset here has to match the native structure exactly. A shift in the native layout
        /// gives garbage strings or ints, not an exception.
        /// </summary>
        unsafe public LMX_FEATURE_INFO(_LMX_FEATURE_INFO* pFI)
        {
            // Strings are read as null-terminated ANSI text from fixed-width fields. Each field
            // must hold a terminator, or the read runs on into the next field.
            this.kl = new string((sbyte*)pFI);
            this.km = new string((sbyte*)pFI + 65);
            this.kn = new string((sbyte*)pFI + 130);
            this.ko = new string((sbyte*)pFI + 387);
            this.kp = new string((sbyte*)pFI + 644);
            this.kq = new string((sbyte*)pFI + 901);
            this.kr = new string((sbyte*)pFI + 1158);
            this.ks = new string((sbyte*)pFI + 1415);
            this.kt = new string((sbyte*)pFI + 1672);
            this.lb = (int)*(int*)((byte*)pFI + 59280);
            this.lc = (int)*(int*)((byte*)pFI + 59288);
            this.ld = (int)*(int*)((byte*)pFI + 59292);
            this.le = (int)*(int*)((byte*)pFI + 59296);
            this.lf = (int)*(int*)((byte*)pFI + 59300);
            this.lg = (int)*(int*)((byte*)pFI + 59304);
            this.lh = *(LMX_LICENSE_TYPE*)((byte*)pFI + 59308);
            this.li = (int)*(int*)((byte*)pFI + 59312);
            this.lj = new string((sbyte*)pFI + 59316);
            // The same count is read again below as the length for ConvertHostids, so
            // nClientLicenseHostids always equals ClientLicenseHostid.Length. The server pair at
            // 59584 works the same way.
            this.lk = (int)*(int*)((byte*)pFI + 59580);
            this.ll = (int)*(int*)((byte*)pFI + 59584);
            // The two host-id arrays sit 12544 bytes apart (72132 - 59588), which is 16 records of
            // 784 bytes. A count above 16 would read past the client array into whatever follows
            // it.
            this.lm = LMX_HELPER.ConvertHostids((_LMX_HOSTID*)((byte*)pFI + 59588), *(int*)((byte*)pFI + 59580));
            this.ln = LMX_HELPER.ConvertHostids((_LMX_HOSTID*)((byte*)pFI + 72132), *(int*)((byte*)pFI + 59584));
            this.lo = (int)*(int*)((byte*)pFI + 84676);
            this.lp = (int)*(int*)((byte*)pFI + 84680);
            this.lq = (int)*(int*)((byte*)pFI + 84684);
            this.lr = (int)*(int*)((byte*)pFI + 84688);
            this.ls = (int)*(int*)((byte*)pFI + 84692);
            this.lt = new string((sbyte*)pFI + 84696);
            this.kz = new string((sbyte*)pFI + 34701);
            this.la = new string((sbyte*)pFI + 42894);
            this.ku = new string((sbyte*)pFI + 1929);
            this.kv = new string((sbyte*)pFI + 10122);
            this.kw = new string((sbyte*)pFI + 18315);
            this.kx = new string((sbyte*)pFI + 26508);
            this.ky = new string((sbyte*)pFI + 51087);
            this.lu = (int)*(int*)((byte*)pFI + 84956);
            this.lv = (int)*(int*)((byte*)pFI + 84960);
            this.lw = (int)*(int*)((byte*)pFI + 84964);
            this.lx = (int)*(int*)((byte*)pFI + 84968);
            this.ly = (int)*(int*)((byte*)pFI + 84972);
            // The time-zone count at 86000 sets both the array length and the loop bound. A
            // negative count makes the array allocation throw.
            int[] sIntArray = new int[(int)*(int*)((byte*)pFI + 86000)];
            this.lz = sIntArray;
            int i = 0;
            // With a count of zero the loop body never runs, so sTimeZones becomes an empty array,
            // not null.
            if (i < (int)*(int*)((byte*)pFI + 86000))
            {
                // The time-zone values are consecutive ints starting at 84976. That leaves room
                // for (86000 - 84976) / 4 = 256 entries before the count field.
                int* pTimeZone = (int*)((byte*)pFI + 84976);					

                do
                {
                    sIntArray[i] = (int)*pTimeZone;

                    i += 1;
                    pTimeZone += 1;
                } while (i < *(int*)((byte*)pFI + 86000));
            }
            this.ma = (int)*(int*)((byte*)pFI + 86000);
            this.mb = (int)*(int*)((byte*)pFI + 86004);
            this.nBlacklisted = (int)*(int*)((byte*)pFI + 86008);
        }

        /// <summary>
        /// The parameterless constructors leave every field at its default: null strings and
        /// arrays, and zero ints.
        /// </summary>
        public LMX_FEATURE_INFO()
        {
        }
    }
}



namespace SelroVik
{
	public class LMX_CLIENT_QUEUE
	{
        private string mc;
        public string strFeatureName
        {
            get
            {
                return this.mc;
            }
            set
            {
                this.mc = value;
            }
        }

        private int md;
        public int nQueueCount
        {
            get
            {
                return this.md;
            }
            set
            {
                this.md = value;
            }
        }

        private string me;
        public string strQueueTime
        {
            get
            {
                return this.me;
            }
            set
            {
                this.me = value;
            }
        }

        /// <summary>
        /// A native queue entry holds the feature name at offset 0, an int count at 68 and the
        /// queue-time string at 72.
        /// </summary>
        unsafe public LMX_CLIENT_QUEUE(_LMX_CLIENT_QUEUE* pQueue)
        {
            this.mc = new string((sbyte*)pQueue);
            this.md = (int)*(int*)((byte*)pQueue + 68);
            this.me = new string((sbyte*)pQueue + 72);
        }

        public LMX_CLIENT_QUEUE()
        {
        }
    }
}

namespace SelroVik
{
	public class LMX_CLIENT_LEASE
	{
        private string mf;
        public string strFeatureName
        {
            get
            {
                return this.mf;
            }
            set
            {
                this.mf = value;
            }
        }

        private string mg;
        public string strUniqueID
        {
            get
            {
                return this.mg;
            }
            set
            {
                this.mg = value;
            }
        }

        private int mh;
        public int nLeaseCount
        {
            get
            {
                return this.mh;
            }
            set
            {
                this.mh = value;
            }
        }

        private string mi;
        public string strCheckoutTime
        {
            get
            {
                return this.mi;
            }
            set
            {
                this.mi = value;
            }
        }

        private string mj;
        public string strBorrowExpireTime
        {
            get
            {
                return this.mj;
            }
            set
            {
                this.mj = value;
            }
        }

        /// <summary>
        /// A native lease entry holds the feature name at 0, a unique ID at 65, an int count at
        /// 324, the checkout time at 328 and the borrow expiry at 585.
        /// </summary>
        unsafe public LMX_CLIENT_LEASE(_LMX_CLIENT_LEASE* pLease)
        {
            this.mf = new string((sbyte*)pLease);
            this.mg = new string((sbyte*)pLease + 65);
            this.mh = (int)*(int*)((byte*)pLease + 324);
            this.mi = new string((sbyte*)pLease + 328);
            this.mj = new string((sbyte*)pLease + 585);
        }

        public LMX_CLIENT_LEASE()
        {
        }
    }
}



namespace SelroVik
{
	public class LMX_CLIENT_USER
	{
        private string mk;
        public string strIP
        {
            get
            {
                return this.mk;
            }
            set
            {
                this.mk = value;
            }
        }

        private string ml;
        public string strUsername
        {
            get
            {
                return this.ml;
            }
            set
            {
                this.ml = value;
            }
        }

        private string mm;
        public string strHostname
        {
            get
            {
                return this.mm;
            }
            set
            {
                this.mm = value;
            }
        }

        private string mn;
        public string strLoginTime
        {
            get
            {
                return this.mn;
            }
            set
            {
                this.mn = value;
            }
        }

        private List<LMX_CLIENT_LEASE> mo;
        public List<LMX_CLIENT_LEASE> LeaseList
        {
            get
            {
                return this.mo;
            }
            set
            {
                this.mo = value;
            }
        }

        private List<LMX_CLIENT_QUEUE> mp;
        public List<LMX_CLIENT_QUEUE> QueueList
        {
            get
            {
                return this.mp;
            }
            set
            {
                this.mp = value;
            }
        }

        /// <summary>
        /// Reads four fixed string fields, then walks two singly linked native lists: leases and
        /// queued requests.
        /// </summary>
        unsafe public LMX_CLIENT_USER(_LMX_CLIENT_USER* pUser)
        {
			this.mk = new string((sbyte*)pUser);
            this.ml = new string((sbyte*)pUser + 257);
            this.mm = new string((sbyte*)pUser + 514);
            this.mn = new string((sbyte*)pUser + 771);
            this.mo = new List<LMX_CLIENT_LEASE>();
            this.mp = new List<LMX_CLIENT_QUEUE>();
			_LMX_CLIENT_QUEUE* ptr;
			// The next-pointers are read as 32-bit ints and cast to pointers. This only matches
			// the native links in a 32-bit process.
			_LMX_CLIENT_LEASE* ptr2 = (_LMX_CLIENT_LEASE*)(*(int*)((byte*)pUser + 1028));
			if (ptr2 != null)
			{
				do
				{
					this.mo.Add(new LMX_CLIENT_LEASE(ptr2));
					// The next-lease link is stored at offset 1872 inside each lease record. A
					// null link ends the list, and a null head leaves LeaseList empty but not
					// null.
					ptr2 = (_LMX_CLIENT_LEASE*)(*(int*)((byte*)ptr2 + 1872));
				}
				while (ptr2 != null);
			}
			ptr = (_LMX_CLIENT_QUEUE*)(*(int*)((byte*)pUser + 1032));
			if (ptr != null)
			{
				do
				{
					this.mp.Add(new LMX_CLIENT_QUEUE((_LMX_CLIENT_QUEUE*)(void*)ptr));
					// The next-queue link is at offset 332 in each queue record. As with leases, a
					// null head gives an empty QueueList.
					ptr = (_LMX_CLIENT_QUEUE*)(*(int*)((byte*)ptr + 332));
				}
				while (ptr != null);
			}
			// Keeps this object reachable until the native walks are done.
			System.GC.KeepAlive(this);
        }

        public LMX_CLIENT_USER()
        {
        }
    }
}



namespace SelroVik
{
	public class LMX_LICENSE_INFO
	{
        private LMX_LICENSE_TYPE mq;
        public LMX_LICENSE_TYPE eLicenseType
        {
            get
            {
                return this.mq;
            }
            set
            {
                this.mq = value;
            }
        }

        private string mr;
        public string strPath
        {
            get
            {
                return this.mr;
            }
            set
            {
                this.mr = value;
            }
        }

        private int ms;
        public int nPort
        {
            get
            {
                return this.ms;
            }
            set
            {
                this.ms = value;
            }
        }

        private string mt;
        public string strVendorName
        {
            get
            {
                return this.mt;
            }
            set
            {
                this.mt = value;
            }
        }

        private string mu;
        public string strVersion
        {
            get
            {
                return this.mu;
            }
            set
            {
                this.mu = value;
            }
        }

        private int mv;
        public int nServerUptimeSeconds
        {
            get
            {
                return this.mv;
            }
            set
            {
                this.mv = value;
            }
        }

        private LMX_STATUS mw;
        public LMX_STATUS LmxStat
        {
            get
            {
                return this.mw;
            }
            set
            {
                this.mw = value;
            }
        }

        private string[] mx;
        public string[] HalPath
        {
            get
            {
                return this.mx;
            }
            set
            {
                this.mx = value;
            }
        }

        private List<LMX_FEATURE_INFO> my;
        public List<LMX_FEATURE_INFO> FeatureList
        {
            get
            {
                return this.my;
            }
            set
            {
                this.my = value;
            }
        }

        private List<LMX_CLIENT_USER> mz;
        public List<LMX_CLIENT_USER> UserList
        {
            get
            {
                return this.mz;
            }
            set
            {
                this.mz = value;
            }
        }

        /// <summary>
        /// Builds the whole server snapshot: the header fields, three HAL path strings, then the
        /// linked feature list and user list. The native block must stay valid until this
        /// constructor returns.
        /// </summary>
        unsafe public LMX_LICENSE_INFO(_LMX_LICENSE_INFO* pLicenseInfo)
        {
            // The int license type is read from offset 0 below, and the path string starts right
            // after it at offset 4.
            this.mr = new string((sbyte*)pLicenseInfo + 4);
            this.ms = (int)*(int*)((byte*)pLicenseInfo + 8208);
            this.mq = (LMX_LICENSE_TYPE)((int)*(int*)pLicenseInfo);
            this.mt = new string((sbyte*)pLicenseInfo + 8212);
            this.mu = new string((sbyte*)pLicenseInfo + 8469);
            this.mv = (int)*(int*)((byte*)pLicenseInfo + 8728);
            // LMX_STATUS is copied as a raw value from offset 2056. Its size must fit before the
            // HAL paths that begin at 2060.
            this.mw = *(LMX_STATUS*)((byte*)pLicenseInfo + 2056);
            this.my = new List<LMX_FEATURE_INFO>();
            this.mz = new List<LMX_CLIENT_USER>();
            
			
			int num;
			_LMX_LICENSE_INFO* ptr;
			// There are always exactly three HAL path entries, each 2049 bytes wide, starting at
			// offset 2060. That puts them at 2060, 4109 and 6158, ending at 8207, just before the
			// port int at 8208.
			this.mx = new string[3];
			num = 0;
			ptr = (_LMX_LICENSE_INFO*)((byte*)pLicenseInfo + 2060);
			do
			{
				this.mx[num] = new string((sbyte*)ptr);
				num += 1;
				// The pointer is typed as _LMX_LICENSE_INFO* only to carry a byte address. The
				// step is done in bytes, so the pointer's element type has no effect.
				ptr = (_LMX_LICENSE_INFO*)((byte*)ptr + 2049);
			} while (num < 3);
			// Features are linked through a 32-bit pointer at offset 86020 of each feature record.
			// The walk stops at the first null link.
			_LMX_FEATURE_INFO* ptr2 = (_LMX_FEATURE_INFO*)(*(int*)((byte*)pLicenseInfo + 8732));
			if (ptr2 != null)
			{
				do
				{
					this.my.Add(new LMX_FEATURE_INFO((_LMX_FEATURE_INFO*)(void*)ptr2));
					ptr2 = (_LMX_FEATURE_INFO*)(*(int*)((byte*)ptr2 + 86020));
				}
				while (ptr2 != null);
			}
			// Users are linked through a 32-bit pointer at offset 1040 of each user record. Each
			// user's own lease and queue lists are expanded by the LMX_CLIENT_USER constructor.
			_LMX_CLIENT_USER* ptr3 = (_LMX_CLIENT_USER*)(*(int*)((byte*)pLicenseInfo + 8736));
			if (ptr3 != null)
			{
				do
				{
					this.mz.Add(new LMX_CLIENT_USER((_LMX_CLIENT_USER*)(void*)ptr3));
					ptr3 = (_LMX_CLIENT_USER*)(*(int*)((byte*)ptr3 + 1040));
				}
				while (ptr3 != null);
			}
			System.GC.KeepAlive(this);
        }

        public LMX_LICENSE_INFO()
        {
        }
    }
}
