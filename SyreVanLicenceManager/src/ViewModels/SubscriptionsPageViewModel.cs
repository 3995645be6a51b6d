/*
 * Lists network licence subscriptions as rows in a search result panel, and lets the user copy
 * those rows or go back. Search fetches the subscriptions on a background task. It makes one row
 * per lease, plus one row with no lease for each subscription that has none, and sorts the rows by
 * Id. Each row wraps its Subscription, which the copy command also reads directly.
 */
using SyreVan.ComponentModel;
using SyreVan.Licences;
using SyreVan.Translation;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SyreVan.LicenceManager.ViewModels
{
    class SubscriptionsPageViewModel : ClosableViewModelBase
    {
        readonly LicencesPageViewModel _parent;
        public SearchResultPanelViewModel<SubscriptionViewModel> ResultPanel { get; }

        public SubscriptionsPageViewModel(LicencesPageViewModel parent)
        {
            _parent = parent;
            ResultPanel = new SearchResultPanelViewModel<SubscriptionViewModel>();
            // The page starts loading as soon as it is built.
            Search();
        }

        private RelayCommand _backCommand;
        public RelayCommand BackCommand => _backCommand ?? (_backCommand = new RelayCommand(_ => _parent.PageManager.GoBack(true)));

        private RelayCommand _copyCommand;
        public RelayCommand CopyCommand => _copyCommand ?? (_copyCommand = new RelayCommand(_ =>
        {
            // Writes one line per row with tab-separated fields. Rows without a lease get empty
            // user, host, IP and expiry fields. A date is shown with its time when it falls within
            // a day of now or earlier, and as a date only otherwise.
            try
            {
                // Copy visible results to clipboard as tab-separated text
                Clipboard.SetText(string.Join(Environment.NewLine, ResultPanel.Results.Cast<SubscriptionViewModel>()
                    .Select(s => string.Join("\t", s.ProductName,
                        s._subscription.Used, s._subscription.Count, s._subscription.Licence.SubscriptionExpiry.ToString(s._subscription.Licence.SubscriptionExpiry.AddDays(-1) < DateTime.Now ? "g" : "d"),
                        s.Lease?.User, s.Lease?.Host, s.Lease?.IP, s.Expiry))));
            }
            catch (Exception ex)
            {
                // A clipboard failure is only logged.
                Logger.Instance.ErrorFormat("Failed to copy to clipboard: {0}", ex);
            }
        }));

        public void Search()
        {
            ResultPanel.IsLoading = true;
            var token = ResultPanel.CreateSearchToken(true);
            Task.Run(() =>
            {
                try
                {
                    var subscriptions = _parent.LicenceManager.NetworkLicences.GetSubscriptions();

                    // A subscription with two leases gives two rows, and one with no leases gives
                    // one row. OrderBy is stable, so rows with equal Id keep their lease order.
                    ResultPanel.Add(token,
                    subscriptions.SelectMany(s => s.Leases.Select(l => new SubscriptionViewModel(s, l, _parent.LicenceManager))).Concat(
                        subscriptions.Where(s => !s.Leases.Any()).Select(s => new SubscriptionViewModel(s, null, _parent.LicenceManager)))
                    .OrderBy(l => l.Id));
                }
                catch (Exception ex)
                {
                    Logger.Instance.ErrorFormat("Failed to list subscriptions: {0}", ex);
                    // The exception text becomes the empty-result message.
                    ResultPanel.NoResultsMessage = ex.Message;
                }
                finally
                {
                    // Runs whether the fetch succeeded or failed, so loading is always cleared.
                    ResultPanel.IsLoading = false;
                }

            });
        }
    }

    class SubscriptionViewModel : ViewModelBase
    {
        internal readonly Subscription _subscription;

        public string Id => ProductName + Description;
        public string ProductName { get; }
        public Lease Lease { get; }
        /// <summary>
        /// Null when the row has no lease.
        /// </summary>
        public string Expiry => Lease != null ? Lease.Expiry.ToString(Lease.Expiry.AddDays(-1) < DateTime.Now ? "g" : "d") : null;

        /// <summary>
        /// A default expiry drops the renewal part, so Used 3 and Count 5 gives "Using 3/5
        /// licences".
        /// </summary>
        public string Description => string.Format(_subscription.Licence.SubscriptionExpiry == default(DateTime) ? StringTranslator.T("Using {0}/{1} licences", "Status") : StringTranslator.T("Using {0}/{1} licences, renewal due {2:d}", "Status"), _subscription.Used, _subscription.Count, _subscription.Licence.SubscriptionExpiry);

        public SubscriptionViewModel(Subscription subscription, Lease lease, Licences.LicenceManager licenceManager)
        {
            _subscription = subscription;
            // Uses the name of the first matching product, or the key prefix when there is none.
            ProductName = licenceManager.GetProducts(subscription.LicenceKeyPrefix).Select(p => licenceManager.GetProductName(p)).FirstOrDefault() ?? subscription.LicenceKeyPrefix;
            Lease = lease;
        }
    }
}
