/*
 * View model for offline activation. It shows the computer code from the parent's licence manager
 * and accepts a typed unlock code. Activation is enabled only when that code has exactly five
 * characters. Activate then tries to unlock the selected licence key with it.
 */
using SyreVan.FluentUI.ViewModels;
using System.Windows.Input;
using SyreVan.Licences;
using System.Windows;
using System.Threading;

namespace SyreVan.LicenceManager.ViewModels
{
  internal class ActivateOfflinePageViewModel : ActivatePageViewModelBase
  {
    #region Private Data Members

    private string _unlockCode;

    #endregion;

    #region Public Members

    public string ComputerCode
    {
      // Read from the parent's licence manager on every get; nothing is cached here.
      get { return _parent.LicenceManager.ComputerCode; }
    }

    public string UnlockCode
    {
      get { return _unlockCode; }
      set
      {
        _unlockCode = value;

        NotifyOfPropertyChange(nameof(UnlockCode));

        // For example, "AB12C" enables the command and "AB12" disables it; only the length is
        // checked.
        ActivateCommand.IsEnabled = _unlockCode.Length == 5;
      }
    }

    #endregion;

    #region Public Methods

    public ActivateOfflinePageViewModel(LicencesPageViewModel parent, LicenceKeyViewModel licenceKey) : base(parent, licenceKey)
    {
    }

    #endregion;

    #region Protected Methods

    /// <summary>
    /// Blocks the calling thread for one second, then maps a non-null licence from UnlockLicence to
    /// Success and null to ActivationError.
    /// </summary>
    protected override ActivationResult Activate(out int usesLeft)
    {
      // Give a one second delay in case the server is instantly updated
      Thread.Sleep(1000);

      // The out parameter must be assigned on every path; this method never reports a count other
      // than 0.
      usesLeft = 0;

      // Unlock the licence with the unlock code
      var license = _parent.LicenceManager.UnlockLicence(LicenceKey.Key, UnlockCode, null);
      if (license != null)
      {
        return ActivationResult.Success;
      }
      else
      {
        return ActivationResult.ActivationError;
      }
    }

    #endregion;
  }
}
