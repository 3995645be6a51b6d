/*
 * Registers a logger and a dispatcher wrapping this application's Dispatcher in the global service
 * container. It then either installs a licence and shuts down when started with the "/install"
 * argument, or opens the main window. On exit it disposes that window if one was created.
 */
using System.Linq;
using System.Windows;
using SyreVan.LicenceManager.Views;
using SyreVan.Licences;
using SyreVan.Logging;
using SyreVan.Services;
using SyreVan.Threading;

namespace SyreVan.LicenceManager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Stays null on the "/install" path, which is why OnExit checks it before disposing.
        /// </summary>
        MainWindow _mainWindow;

        /// <summary>
        /// Services are registered first, before either branch runs, so both the licence manager
        /// and the window start with them in place.
        /// </summary>
        void OnStartup(object sender, StartupEventArgs e)
        {
            // Setup logging 
            ServiceContainer.GlobalInstance.AddService<ILogger>(new DesktopLogger());

            // Set up Dispatcher
            ServiceContainer.GlobalInstance.AddService<IDispatcher>(new DesktopDispatcher(Dispatcher));

            // Check for install licence
            if (e.Args.Contains("/install"))
            {
                // The using block disposes the manager before Shutdown is requested.
                using (var licenceManager = new Licences.LicenceManager(true))
                {
                    // Loading LicenceManager will install a licence
                }

                // Exit 
                Shutdown();
            }
            else
            {
                _mainWindow = new MainWindow();
                _mainWindow.Show();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            if (_mainWindow != null)
            {
                _mainWindow.Dispose();
            }
        }
    }
}
