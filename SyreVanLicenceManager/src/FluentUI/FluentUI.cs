/*
 * Supports the WPF licence manager UI with a window base, a licence-key view model, form
 * submission state and a dispatcher. FormViewModel runs a caller's async submit delegate and shows
 * any exception that escapes it as an error status. DesktopDispatcher is what view models such as
 * the search panel reach through IDispatcher, so that updates made on other threads are queued
 * onto the WPF UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using SyreVan.ComponentModel;

namespace SyreVan.FluentUI.Controls
{
    /// <summary>
    /// The base of the main window.
    /// </summary>
    public class MetroWindow : Window
    {
    }
}

namespace SyreVan.FluentUI.ViewModels
{
    public class LicenceKeyViewModel : ViewModelBase
    {
        string _key = "";
        bool _isVisible = true;

        public event EventHandler KeyChanged;

        public string Key
        {
            get => _key;
            set
            {
                // Null is stored as an empty string, so bindings and KeyChanged handlers never see
                // a null Key.
                _key = value ?? "";
                NotifyOfPropertyChange(nameof(Key));
                // Fires on every set, even when the value is unchanged.
                KeyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                NotifyOfPropertyChange(nameof(IsVisible));
            }
        }
    }

    public enum FormSubmitProgressStyle
    {
        Inline
    }

    public enum FormSubmissionResponseSeverity
    {
        Information,
        Error
    }

    /// <summary>
    /// A form's submission and the status that the view shows under it.
    /// </summary>
    public class FormViewModel : ViewModelBase
    {
        public bool IsSubmitting { get; private set; }
        public string Status { get; private set; }
        public FormSubmissionResponseSeverity Severity { get; private set; }

        /// <summary>
        /// Starts the submission and returns; a failure that escapes it is shown as the form's status.
        /// The views here show progress inline, under the form.
        /// </summary>
        public async void SubmitAsync(FormSubmitProgressStyle progressStyle, Func<Task> submit)
        {
            // Because the method is async void, the caller cannot await it. Every exception from
            // submit is caught here, so none escapes to the synchronization context.
            try
            {
                // On success, status changes come only from submit's own calls to the SetStatus
                // methods; this method sets a status only on failure.
                await submit();
            }
            catch (Exception ex)
            {
                Logger.Instance.ErrorFormat("Form submission failed: {0}", ex);
                // Shows the exception message with Error severity and sets IsSubmitting to false.
                SetStatusSubmissionResponse(FormSubmissionResponseSeverity.Error, ex.Message);
            }
        }

        public void SetStatusSubmitting(string status) => SetStatus(true, FormSubmissionResponseSeverity.Information, status);

        public void SetStatusSubmissionResponse(FormSubmissionResponseSeverity severity, string status) => SetStatus(false, severity, status);

        /// <summary>
        /// All three values are assigned before any notification, so a handler reacting to one
        /// change sees the other two already updated.
        /// </summary>
        void SetStatus(bool isSubmitting, FormSubmissionResponseSeverity severity, string status)
        {
            IsSubmitting = isSubmitting;
            Severity = severity;
            Status = status;
            NotifyOfPropertyChange(nameof(IsSubmitting));
            NotifyOfPropertyChange(nameof(Severity));
            NotifyOfPropertyChange(nameof(Status));
        }
    }
}

namespace SyreVan.Threading
{
    public class DesktopDispatcher : IDispatcher
    {
        readonly Dispatcher _dispatcher;

        public DesktopDispatcher(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        /// <summary>
        /// BeginInvoke queues the action and returns without waiting, as IDispatcher requires.
        /// Exceptions thrown by the action are raised on the UI thread, not in the caller.
        /// </summary>
        public void InvokeOnUIThread(Action action) => _dispatcher.BeginInvoke(action);
    }
}
