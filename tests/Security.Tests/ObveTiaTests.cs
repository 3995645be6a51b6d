/*
 * Exercises the ObveTia licence manager through one shared catalogue. ObveTiaSetup's static
 * constructor registers the logger and sets ProgramW6432. A Lazy then builds a Manager once from
 * ProductFactory and LicenceFactory, plus two grid-set files in a folder under the working
 * directory. The test constructor calls Ready, which forces that static constructor to run before
 * any test reaches PathExpander. The catalogue and log file are shared by all tests, so log checks
 * search for text tagged with a fresh GUID.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using ObveTia;
using SyreVan.Logging;
using SyreVan.Services;
using SyreVan.Threading;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Registers the logger as Program.Main does, and gives ProgramW6432 the value that 64-bit
    /// Windows sets, before PathExpander first runs.
    /// </summary>
    static class ObveTiaSetup
    {
        /// <summary>
        /// This is a unique temporary folder that is handed over as ProgramW6432. Install checks
        /// and 64-bit [programfiles] expansion therefore land in a folder the tests create
        /// themselves.
        /// </summary>
        public static readonly string ProgramFiles64 = Path.Combine(Path.GetTempPath(), "ProgramFiles64-" + Guid.NewGuid().ToString("N"));
        public static readonly DesktopLogger Log = new DesktopLogger();

        /// <summary>
        /// The logger goes into the global service container, so LogMessage and NamedThread
        /// failures reach Log's file, which LogLinesWith reads.
        /// </summary>
        static ObveTiaSetup()
        {
            ServiceContainer.GlobalInstance.AddService<ILogger>(Log);
            Environment.SetEnvironmentVariable("ProgramW6432", ProgramFiles64);
        }

        /// <summary>
        /// Lazy builds the catalogue, its files and factory calls once, and only for tests that
        /// touch Catalogue. Its default mode also makes that build thread-safe.
        /// </summary>
        static readonly Lazy<Manager> _manager = new Lazy<Manager>(() =>
        {
            // An extra grid set, and a file for a grid set that the catalogue already lists. On
            // Mono, [common_documents] is "" and a backslash is part of a file name.
            var folder = Directory.CreateDirectory(@"SyreVan\Licence Manager").FullName;
            // The file name is in mixed case, yet the catalogue test expects the tag VABCD and an
            // InstallPath naming VABCD, so the tag comes out upper-case.
            File.WriteAllText(Path.Combine(folder, "Product Vabcd.ini"), "");
            // VENCT is already a catalogue product; GridSetFileNeverReplacesACatalogueProduct
            // checks that its long name survives this file.
            File.WriteAllText(Path.Combine(folder, "Product VENCT.ini"), "");

            // Joined as Manager.Initialize joins them, without the in-process component.
            var manager = new Manager();
            foreach (var product in ProductFactory.CreateProducts())
                manager.AllProducts.Add(product.Tag, product);
            LicenceFactory.CreateLicences(manager.AllProducts, manager.Licences);
            // This runs after the licences are made, yet a grid set such as VABCD still ends up
            // with a licence of its own tag in its AllLicences.
            ProductFactory.AddUnknownGridSets(manager.AllProducts);
            return manager;
        });

        public static Manager Catalogue => _manager.Value;

        public static void Ready() { }

        /// <summary>
        /// Each call rereads the whole log file and keeps the lines that contain the text.
        /// </summary>
        public static string[] LogLinesWith(string text) => File.ReadAllLines(Log.LogFile).Where(l => l.Contains(text)).ToArray();
    }

    public class ObveTiaTests
    {
        static readonly string LocalServerKey = @"CLSID\{26C542DA-DA23-491E-AFD5-8B38C8438FED}\LocalServer32";

        /// <summary>
        /// Tags are sorted, so two licences can be compared by content whatever order Items
        /// returns.
        /// </summary>
        static string[] ProductTags(Licence licence) => licence.AllProducts.Items().Cast<Product>().Select(p => p.Tag).OrderBy(t => t).ToArray();

        public ObveTiaTests() => ObveTiaSetup.Ready();

        [Fact]
        public void RegisterMakesALocalServerAndUnregisterTakesItOff()
        {
            // An in-process server key is created first, so the test shows that Register removes
            // it when it adds the local server.
            Registry.ClassesRoot.CreateSubKey(@"CLSID\{26C542DA-DA23-491E-AFD5-8B38C8438FED}\InprocServer32").Dispose();

            Manager.Register(typeof(Manager));
            using (var key = Registry.ClassesRoot.OpenSubKey(LocalServerKey))
                Assert.Equal("\"" + typeof(Manager).Assembly.Location + "\"", key.GetValue(""));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(@"CLSID\{26C542DA-DA23-491E-AFD5-8B38C8438FED}\InprocServer32"));

            Manager.Unregister(typeof(Manager));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(LocalServerKey));
        }

        [Fact]
        public void CatalogueJoinsProductsLicencesAndGridSets()
        {
            var manager = ObveTiaSetup.Catalogue;

            var gengb = manager.Licences.item("GENGB");
            // The join runs both ways, and for GRID2 the product's licence is the same object as
            // the one in manager.Licences.
            Assert.Contains("GRID3", ProductTags(gengb));
            Assert.Contains(gengb, manager.AllProducts.item("GRID3").AllLicences.Items().Cast<Licence>());
            Assert.Same(manager.AllProducts.item("GRID2").AllLicences.item("GRID2"), manager.Licences.item("GRID2"));

            var gridSet = manager.AllProducts.item("VABCD");
            Assert.Equal("Grid Set (VABCD)", gridSet.LongName);
            // InstallPath is stored with its [common_documents] token and backslashes, not
            // expanded.
            Assert.Equal(@"[common_documents]SyreVan\Licence Manager\Product VABCD.ini", gridSet.InstallPath);
            Assert.Equal("VABCD", gridSet.AllLicences.item("VABCD").Tag);
        }

        [Fact]
        public void LicencesCopyOrListTheirProducts()
        {
            var licences = ObveTiaSetup.Catalogue.Licences;

            Assert.Contains("ACA9_Alice22k_HQ", ProductTags(licences.item("GENGB")));
            // GENUS lists the same products as GENGB. Except keeps GHEIL's sorted order, so its
            // four extra tags are expected in sorted order too.
            Assert.Equal(ProductTags(licences.item("GENGB")), ProductTags(licences.item("GENUS")));
            Assert.Equal(new[] { "DBFAD", "DBMUN", "DBNOA", "DBNOM" }, ProductTags(licences.item("GHEIL")).Except(ProductTags(licences.item("GENGB"))));
            Assert.Equal(new[] { "G3PRT", "INTER", "MJPCS", "SSTIX", "WIDGT" }, ProductTags(licences.item("G3PAB")));
        }

        [Fact]
        public void GridSetFileNeverReplacesACatalogueProduct()
        {
            var venct = ObveTiaSetup.Catalogue.AllProducts.item("VENCT");
            Assert.Equal("CALLtalk", venct.LongName);
        }

        [Fact]
        public void ProductsAreFoundInstalledFromTheirFilesAndFolders()
        {
            var products = ObveTiaSetup.Catalogue.AllProducts;
            // The catalogue was already built at the line above, yet VENIV still counts as
            // installed, so IsInstalled looks at the file system when read.
            File.WriteAllText(@"SyreVan\Licence Manager\Product VENIV.ini", "");
            // A folder under the ProgramW6432 folder marks DBNOM as installed; DBNOA has no such
            // folder and is not.
            Directory.CreateDirectory(Path.Combine(ObveTiaSetup.ProgramFiles64, "SyreVan", @"Common\Speech\D-bur\SystemVoice\Noam"));

            Assert.True(products.item("VENIV").IsInstalled);
            Assert.True(products.item("DBNOM").IsInstalled);
            Assert.False(products.item("VENSB").IsInstalled);
            Assert.False(products.item("DBNOA").IsInstalled);
            // A product with no install location has an empty InstallPath, not null.
            Assert.Equal(string.Empty, products.item("WIDGT").InstallPath);
        }

        [Fact]
        public void ProductsLooksUpByTagByIdOrWhole()
        {
            var manager = ObveTiaSetup.Catalogue;

            Assert.Equal("Grid 3", ((Product)manager.Products("GRID3")).LongName);
            // A short argument looks up by numeric id, null returns the whole collection, and an
            // id that matches nothing throws InvalidOperationException.
            Assert.Equal("GRID2", ((Product)manager.Products((short)109)).Tag);
            Assert.Same(manager.AllProducts, manager.Products(null));
            Assert.Throws<InvalidOperationException>(() => manager.Products((short)4242));
        }

        [Fact]
        public void PathTokensExpandAndUnknownTokensStayAsText()
        {
            Assert.Equal(Path.Combine(ObveTiaSetup.ProgramFiles64, "Lorladex"), PathExpander.Expand("[programfiles]Lorladex", true));
            // The second argument picks the folder: true uses ProgramW6432, false the ProgramFiles
            // folder the process itself sees.
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Lorladex"), PathExpander.Expand("[programfiles]Lorladex", false));
            Assert.Equal(Path.Combine(ObveTiaSetup.ProgramFiles64, "SyreVan", "Grid"), PathExpander.Expand("[sensorydir]Grid", true));
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Sets"), PathExpander.Expand("[common_documents]Sets"));
            // An unknown token is kept as text but is still joined by Path.Combine, so on Windows
            // the result is [nowhere]\Sets.
            Assert.Equal(Path.Combine("[nowhere]", "Sets"), PathExpander.Expand("[nowhere]Sets"));
            Assert.Equal("plain", PathExpander.Expand("plain"));
        }

        [Fact]
        public void ScriptingDictionaryKeepsTheFirstItemAndRefreshesItems()
        {
            var products = new Products();
            var first = new Product("AAAAA", 1, null, "First");
            products.Add("AAAAA", first);
            Assert.Single(products.Items());

            // Adding a key that already exists is ignored, neither replacing the item nor
            // throwing.
            products.Add("AAAAA", new Product("AAAAA", 2, null, "Second"));
            products.Add("BBBBB", new Product("BBBBB", 3, null, "Third"));

            Assert.Same(first, products.item("AAAAA"));
            // Items reflects the item added after its first call, so it is not cached from that
            // call.
            Assert.Equal(2, products.Items().Length);
        }

        [Fact]
        public void LogMessageLogsInfoFromLogtypeFourAndWarningsBelow()
        {
            var manager = ObveTiaSetup.Catalogue;
            // Logtype 4 logs at INFO and 3 at WARN. The values go by ref because LogMessage takes
            // ref parameters.
            int info = 4, warning = 3;
            string module = "obteZa", infoText = "info " + Guid.NewGuid(), warningText = "warning " + Guid.NewGuid();

            manager.LogMessage(ref info, ref module, ref infoText);
            manager.LogMessage(ref warning, ref module, ref warningText);

            Assert.Contains(" INFO " + infoText, Assert.Single(ObveTiaSetup.LogLinesWith(infoText)));
            Assert.Contains(" WARN " + warningText, Assert.Single(ObveTiaSetup.LogLinesWith(warningText)));
        }

        [Fact]
        public void AnExceptionInANamedThreadIsLoggedNotFatal()
        {
            var text = "thread failure " + Guid.NewGuid();
            // The constructor starts the thread. The thrown exception is logged at ERROR with the
            // thread's name instead of ending the test process.
            new NamedThread("Failing", () => throw new InvalidOperationException(text));

            // The thread logs on its own schedule, so the test polls up to 50 times at 100 ms
            // each, about five seconds.
            for (var i = 0; i < 50 && ObveTiaSetup.LogLinesWith(text).Length == 0; i++)
                Thread.Sleep(100);
            Assert.Contains("ERROR Thread 'Failing'", Assert.Single(ObveTiaSetup.LogLinesWith(text)));
        }
    }
}
