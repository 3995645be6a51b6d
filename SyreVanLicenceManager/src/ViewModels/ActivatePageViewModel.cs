/*
 * Online activation page. It supplies the base class's Activate step by sending the entered key to
 * the licence manager, and it enables the Activate command only once the key is complete. The base
 * runs Activate on a worker thread, so when activation changes the kiosk mode, the restart prompt
 * is sent to the UI thread.
 */
using SyreVan.Services;
using SyreVan.Threading;
using System;
using System.Diagnostics;
using System.Windows;
using SyreVan.LicenceManager.Properties;
using SyreVan.Translation;
using SyreVan.FluentUI.ViewModels;
using SyreVan.ComponentModel;

namespace SyreVan.LicenceManager.ViewModels;

internal class ActivatePageViewModel : ActivatePageViewModelBase
{
    #region Methods

    protected override Licences.ActivationResult Activate(out int usesLeft)
    {
        // This is the blocking call. Its result carries the outcome, the uses left and an optional
        // kiosk-mode change.
        var result = _parent.LicenceManager.ActivateLicence(this.LicenceKey.Key);

        if (result.NewKioskModeValue != null)
        {
            var message = result.NewKioskModeValue.Value
                ? StringTranslator.T("Windows has been reconfigured to start directly into Grid 3.", "Activation")
                : StringTranslator.T("Windows has been reconfigured to start to the Desktop.", "Activation");
            message += Environment.NewLine + Environment.NewLine +
                       StringTranslator.T("Would you like to restart now?", "Activation");
            // MessageBox needs the UI thread, because this method runs off it.
            ServiceContainer.GlobalInstance.GetService<IDispatcher>().InvokeOnUIThread(() =>
            {
                //confirm restart
                if (MessageBox.Show(Application.Current.MainWindow, message, StringTranslator.T("Licence Manager", "General"),
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Restarts Windows at once: -r requests a restart and -t 0 sets a zero-second
                    // delay.
                    Process.Start("shutdown.exe", "-r -t 0");
                }
            });

        }

        usesLeft = result.UsesLeft;
        return result.Result;
    }

    #endregion

    #region Constructors

    public ActivatePageViewModel(LicencesPageViewModel parent)
        : base(parent, new LicenceKeyViewModel())
    {
        LicenceKey.KeyChanged += OnLicenceKeyChanged;
    }

    private void OnLicenceKeyChanged(object sender, EventArgs e)
    {
        // Only a 15-character key enables activation, so a 14-character partial key leaves the
        // button disabled.
        ActivateCommand.IsEnabled = LicenceKey.Key.Length == 15;
    }

    #endregion
}
