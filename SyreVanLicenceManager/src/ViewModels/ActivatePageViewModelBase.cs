/*
 * Holds the activation page logic that the online and offline variants share: the key and form
 * view models plus the Back and Activate commands. Activate either moves to the offline page or
 * submits the form, running the subclass's Activate on the thread pool. During submission both
 * commands are disabled, and a finally block re-enables them. On success the key entry is hidden,
 * the uses-left message is shown and the parent refreshes its product list, and _activated makes
 * Back return to the root page instead of one page back.
 */
using SyreVan.ComponentModel;
using SyreVan.FluentUI.ViewModels;
using SyreVan.Licences;
using System;
using System.Threading.Tasks;
using SyreVan.Translation;

namespace SyreVan.LicenceManager.ViewModels;

internal abstract class ActivatePageViewModelBase : ClosableViewModelBase
{
    #region Fields

    protected readonly LicencesPageViewModel _parent;
    private readonly SyreVan.FluentUI.ViewModels.LicenceKeyViewModel _licenceKey;

    private readonly FormViewModel _form;
    private bool _isOffline;

    private RelayCommand _backCommand;

    /// <summary>
    /// Set once activation succeeds, and read by Back to choose between the root page and the
    /// previous page.
    /// </summary>
    private bool _activated;
    private RelayCommand _activateCommand;

    #endregion

    #region Properties

    public SyreVan.FluentUI.ViewModels.LicenceKeyViewModel LicenceKey => _licenceKey;

    public FormViewModel Form => _form;

    public bool IsOffline
    {
        get => _isOffline;
        set
        {
            _isOffline = value;
            NotifyOfPropertyChange("IsOffline");
            // ActivateCommandName depends on IsOffline, so both changes are raised.
            NotifyOfPropertyChange("ActivateCommandName");
        }
    }

    public string ActivateCommandName => IsOffline
        ? StringTranslator.T("Next", "General")
        : StringTranslator.T("Activate", "General");

    public RelayCommand BackCommand => _backCommand ?? (_backCommand = new RelayCommand((o) =>
    {
        if (_activated)
            _parent.PageManager.GoToRoot(true);
        else
            _parent.PageManager.GoBack(true);
    }));

    public RelayCommand ActivateCommand => _activateCommand ?? (_activateCommand = new RelayCommand((o) =>
    {
        // Offline mode skips the network call and passes the same key view model on to the offline
        // page, which is registered for disposal along with this page.
        if (IsOffline)
            _parent.PageManager.GoToPage(AddDisposable(new ActivateOfflinePageViewModel(_parent, LicenceKey)));
        else
        {
            Form.SubmitAsync(FormSubmitProgressStyle.Inline, async () =>
            {
                ActivateCommand.IsEnabled = false;
                BackCommand.IsEnabled = false;

                Form.SetStatusSubmitting(StringTranslator.T("Activating your licence...", "Activation"));

                try
                {
                    var usesLeft = 0;

                    // Activate blocks, so it runs on the thread pool; its out value lands in the
                    // captured local before the await resumes.
                    var result = await Task.Run(() => Activate(out usesLeft));

                    if (result == ActivationResult.Success)
                    {
                        _activated = true;
                        LicenceKey.IsVisible = false;

                        Form.SetStatusSubmissionResponse(FormSubmissionResponseSeverity.Information,
                            string.Format( usesLeft >= 1
                                ? StringTranslator.T("Your licence has been successfully activated.  You may use this licence code {0} more times.", "Activation")
                                : StringTranslator.T("Your licence has been successfully activated.", "Activation"), usesLeft));

                        _parent.Search();
                    }
                    else
                        Form.SetStatusSubmissionResponse(FormSubmissionResponseSeverity.Information,
                            StringTranslator.T(result.ToString(), "Activation"));
                }
                finally
                {
                    BackCommand.IsEnabled = true;
                    // After success the key is hidden, so Activate stays disabled; after a failure
                    // it is enabled again so the user can retry.
                    ActivateCommand.IsEnabled = LicenceKey.IsVisible;
                }
            });

        }
    })
    {
        // Starts disabled, and a subclass enables it once the key is ready.
        IsEnabled = false
    });

    #endregion

    #region Methods

    /// <summary>
    /// Called on a worker thread; it must return the outcome and set usesLeft.
    /// </summary>
    protected abstract ActivationResult Activate(out int usesLeft);

    #endregion

    #region Constructors

    public ActivatePageViewModelBase(LicencesPageViewModel parent, SyreVan.FluentUI.ViewModels.LicenceKeyViewModel licenceKey)
    {
        _parent = parent;
        _licenceKey = licenceKey;
        _form = new FormViewModel();
    }

    #endregion
}
