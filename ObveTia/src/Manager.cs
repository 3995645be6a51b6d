/*
 * Manager is the COM object hosted by the out-of-process server. Its constructor takes a server
 * lock, and disposal releases that lock once. Initialize initializes the in-process manager and
 * then fills AllProducts and Licences a single time. InitializeInstalledProducts starts demo
 * periods for installed products that lack a full licence. RefreshAllStates clears each product's
 * cached best licence so the next read recomputes it. Unlock requests are first checked in-process
 * and then sent to the licence whose tag is the first five characters of the user key.
 */
using System.Runtime.InteropServices;
using Scripting;

using SyreVan.ComponentModel;
using System;
using System.Linq;
using SyreVan.LicenceManagerOOPa.Interop;

namespace ObveTia
{
    [ComVisible(true), Guid("26C542DA-DA23-491E-AFD5-8B38C8438FED")]
	[ClassInterface(ClassInterfaceType.None)]
    public class Manager : _Manager, IDisposable
	{
        /// <summary>
        /// Matches the class GUID attribute; Program passes it to OutOfProcessServer.Run along with
        /// the Manager class factory.
        /// </summary>
        internal const string ClassId = "26C542DA-DA23-491E-AFD5-8B38C8438FED";

        public Products AllProducts { get; } = new Products();
        public Licences Licences { get; } = new Licences();
        int _disposed;

        public Manager()
		{
			// Balanced by the single Unlock in OnDispose.
			OutOfProcessServer.Lock();
		}

		[ComRegisterFunction]		
		public static void Register(Type t)
		{
			ComComponentHelper.RegisterLocalServer(t);
		}

		[ComUnregisterFunction]
		public static void Unregister(Type t)
		{
			ComComponentHelper.UnregisterLocalServer(t);
		}

	    public string ComputerCode => InProcessDispatcher.Invoke(m => m.ComputerCode(), "0000000000", nameof(ComputerCode));

	    public void Initialize(ref string SensoryFolder)
        {
            // The lock and the empty check make initialization happen once, even with concurrent
            // or repeated calls; a later call with another folder does nothing.
            lock (AllProducts)
            {
                if (AllProducts.Items().Length == 0)
                {
                    var folder = SensoryFolder;
                    InProcessDispatcher.Invoke(m => m.Initialize(ref folder), nameof(Initialize), -1);
                    foreach (var product in ProductFactory.CreateProducts())
                        AllProducts.Add(product.Tag, product);

                    // This runs after the products are added because it is handed the filled
                    // AllProducts; unknown grid sets are added last.
                    LicenceFactory.CreateLicences(AllProducts, Licences);
                    ProductFactory.AddUnknownGridSets(AllProducts);
                }
            }
        }
        public void InitializeInstalledProducts()
        {
            InProcessDispatcher.Invoke(m => m.InitializeInstalledProducts(), (object)null, nameof(InitializeInstalledProducts));

            SyreVan.Logger.Instance.Info("Starting demo periods");

            foreach (Product product in AllProducts.Items())
            {
                // Reading product.licence computes and caches the best licence; demo checks then
                // run for every licence of that product.
                if (product.IsInstalled && product.licence.LicenceState != Licence.LICENCE_LICENCED)
                {
                    foreach (Licence licence in product.AllLicences.Items())
                        licence.CheckDemoStarted();
                }
            }

            // The refresh drops the best licences cached by the check above, so they are
            // recomputed after the demos start.
            RefreshAllStates();
        }

        public void RefreshAllStates()
        {
            InProcessDispatcher.Invoke(m => m.RefreshAllStates(), nameof(RefreshAllStates), 10000);
            SyreVan.Logger.Instance.Info("Refreshing product states");

            // A null licence makes the next read of Product.licence search all its licences again
            // using current states.
            foreach (var product in AllProducts.Items())
            {
                ((Product)product).licence = null;
            }
        }
        public Licence UnlockLicence(ref string ComputerCode, ref string sUserKey, ref string sUnlockCode)
		{
            if (CheckUnlockCode(ref ComputerCode, ref sUserKey, ref sUnlockCode))
            {
                // A user key shorter than five characters makes Substring throw
                // ArgumentOutOfRangeException.
                var tag = sUserKey.Substring(0, 5);
                if (Licences.Exists(tag))
                {
                    var licence = Licences.item(tag);
                    // States are refreshed only after a successful unlock. The licence is returned
                    // either way, and null comes back only when the check fails or the tag is
                    // unknown.
                    if (licence.UnlockLicence(ref ComputerCode, ref sUserKey, ref sUnlockCode))
                        RefreshAllStates();
                    return licence;
                }
                else SyreVan.Logger.Instance.WarnFormat("Unlock attempted for an unrecognised licence tag: {0}", tag);
            }
            return null;
        }

        public bool CheckUnlockCode(ref string ComputerCode, ref string sUserKey, ref string sUnlockCode)
        {
            var computerCode = ComputerCode;
            var userKey = sUserKey;
            var unlockCode = sUnlockCode;
            return InProcessDispatcher.Invoke(m => m.CheckUnlockCode(ref computerCode, ref userKey, ref unlockCode), false, nameof(CheckUnlockCode));
        }
        public void LogMessage(ref int logtype, ref string module, ref string Msg)
        {
            InProcessDispatcher.OnMessage(ref logtype, ref module, ref Msg);
        }

        public void SetFormFont(ref object obsolete)
        {
            SyreVan.Logger.Instance.ErrorFormat("SetFormFont is not implemented.");
        }

        public bool UpdateLicenceFileFormat()
        {
            SyreVan.Logger.Instance.ErrorFormat("UpdateLicenceFileFormat is not implemented.");
            return false;
        }

        public object Products(object key)
        {
            // A string key returns the product with that tag, and a short key returns the single
            // product with that Id; Single throws on zero or several matches. Any other key
            // returns the whole collection.
            return key is string tag ? AllProducts.item(tag) :
                            (key is short id) ? AllProducts.Items().Cast<Product>().Single(p => p.Id == id) :
                              AllProducts;
        }

		public void Dispose()
		{
			OnDispose();
			GC.SuppressFinalize(this);
		}

		~Manager()
		{
			OnDispose();
		}
		void OnDispose()
		{
			// Interlocked.Exchange lets only the first of Dispose and the finalizer release the
			// server lock, even if both run or race.
			if (System.Threading.Interlocked.Exchange(ref _disposed, 1) == 0)
			{
				OutOfProcessServer.Unlock();
			}
		}
	}
}
