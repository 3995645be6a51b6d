/*
 * Root page that lists installed products with their licence state and has commands to open the
 * activation and subscriptions pages. Search loads on a worker thread, creates the licence manager
 * on its first run, and adds product view models to the result panel under a search token. Its
 * callback then enables the commands on the UI thread. Activation pages call Search again after a
 * successful activation to refresh the list.
 */
using SyreVan.ComponentModel;
using SyreVan.Licences;
using SyreVan.Licences.Sources;
using SyreVan.LicenceManager.Properties;
using SyreVan.Services;
using SyreVan.Threading;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

namespace SyreVan.LicenceManager.ViewModels;

internal class LicencesPageViewModel : ClosableViewModelBase
{
    private readonly PageManager<ClosableViewModelBase> _pageManager;

    private RelayCommand _activateCommand;
    private RelayCommand _subscriptionsCommand;
    public PageManager<ClosableViewModelBase> PageManager => _pageManager;
    public SyreVan.Licences.LicenceManager LicenceManager { get; private set; }

    public SearchResultPanelViewModel<ProductViewModel> ResultPanel { get; }

    /// <summary>
    /// Disabled until the first product list has been added.
    /// </summary>
    public RelayCommand ActivateCommand => _activateCommand ?? (_activateCommand = new RelayCommand((o) =>
    {
        _pageManager.GoToPage(AddDisposable(new ActivatePageViewModel(this)));
    })
    {
        IsEnabled = false
    });

    public RelayCommand SubscriptionsCommand => _subscriptionsCommand ?? (_subscriptionsCommand = new RelayCommand((o) =>
    {
        _pageManager.GoToPage(AddDisposable(new SubscriptionsPageViewModel(this)));
    })
    {
        IsEnabled = false
    });

    public LicencesPageViewModel(PageManager<ClosableViewModelBase> pageManager)
    {
        _pageManager = pageManager;
        ResultPanel = new SearchResultPanelViewModel<ProductViewModel>();

        Search();
    }

    public void Search()
    {
        ResultPanel.IsLoading = true;
        var token = ResultPanel.CreateSearchToken(true);

        Task.Run(() =>
        {
            try
            {
                // Created on the first search and reused afterwards; it is registered for disposal
                // with this page.
                if (LicenceManager == null)
                    LicenceManager = AddDisposable(new SyreVan.Licences.LicenceManager(true));

                // When NetworkLicences is null, subscriptionsList is null and the products skip
                // their subscription check.
                var subscriptionsList = LicenceManager.NetworkLicences?.GetSubscriptions().ToList();

                ResultPanel.Add(token, LicenceManager.InstalledProducts.Select(p => new ProductViewModel(p, subscriptionsList, LicenceManager)).OrderBy(p => p.Name), false, false, OnResultsAdded);
            }
            catch (Exception e)
            {
                Logger.Instance.ErrorFormat("Failed to list installed products: {0}", e);
                // On error, the exception message becomes the panel's empty-list text;
                // OnResultsAdded is not reached, so on a first load the commands stay disabled.
                ResultPanel.NoResultsMessage = e.Message;
            }
            finally
            {
                ResultPanel.IsLoading = false;
            }
        });
    }

    private void OnResultsAdded()
    {
        ServiceContainer.GlobalInstance.GetService<IDispatcher>().InvokeOnUIThread(() =>
            {
                ActivateCommand.IsEnabled = true;
                // Subscriptions is enabled only when network licences exist.
                SubscriptionsCommand.IsEnabled = LicenceManager?.NetworkLicences != null;
                NotifyOfPropertyChange("SubscriptionsCommand");

            }
        );
    }
}
