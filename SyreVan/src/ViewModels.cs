using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SyreVan.Services;
using SyreVan.Threading;

namespace SyreVan.ComponentModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyOfPropertyChange(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// A view model that owns what it hands to AddDisposable, and disposes it with itself.
    /// </summary>
    public class ClosableViewModelBase : ViewModelBase, IDisposable
    {
        readonly List<IDisposable> _disposables = new List<IDisposable>();

        public T AddDisposable<T>(T disposable) where T : IDisposable
        {
            lock (_disposables)
                _disposables.Add(disposable);
            return disposable;
        }

        public virtual void Dispose()
        {
            IDisposable[] disposables;
            lock (_disposables)
            {
                disposables = _disposables.ToArray();
                _disposables.Clear();
            }
            foreach (var disposable in disposables)
                disposable.Dispose();
        }
    }

    /// <summary>
    /// A command that runs an action; bindings see IsEnabled as CanExecute.
    /// </summary>
    public class RelayCommand : ViewModelBase, ICommand
    {
        readonly Action<object> _execute;
        bool _isEnabled = true;

        public RelayCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                NotifyOfPropertyChange(nameof(IsEnabled));
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => IsEnabled;

        public void Execute(object parameter) => _execute(parameter);
    }

    public enum PageTransitionType
    {
        Immediate
    }

    /// <summary>
    /// The pages shown one at a time: the first page is the root, and Back returns along the
    /// history.
    /// </summary>
    public class PageManager<T> : ViewModelBase where T : class
    {
        readonly List<T> _history = new List<T>();

        public T CurrentPage => _history.LastOrDefault();

        public void GoToPage(T page) => GoToPage(page, PageTransitionType.Immediate, true);

        /// <param name="transition">How the view shows the change; the views here show every change immediately.</param>
        /// <param name="addToHistory">False when the page replaces the current one in the history.</param>
        public void GoToPage(T page, PageTransitionType transition, bool addToHistory)
        {
            if (!addToHistory && _history.Count > 0)
                _history.RemoveAt(_history.Count - 1);
            _history.Add(page);
            NotifyOfPropertyChange(nameof(CurrentPage));
        }

        /// <param name="animate">Whether the view animates the change; the views here do not.</param>
        public void GoBack(bool animate)
        {
            if (_history.Count > 1)
                _history.RemoveAt(_history.Count - 1);
            NotifyOfPropertyChange(nameof(CurrentPage));
        }

        public void GoToRoot(bool animate)
        {
            if (_history.Count > 1)
                _history.RemoveRange(1, _history.Count - 1);
            NotifyOfPropertyChange(nameof(CurrentPage));
        }
    }

    /// <summary>
    /// Results of a search that runs off the UI thread. Each search takes a token, and results
    /// that come with the token of an earlier search are dropped.
    /// </summary>
    public class SearchResultPanelViewModel<T> : ViewModelBase
    {
        object _searchToken;
        bool _isLoading;
        string _noResultsMessage;

        public ObservableCollection<T> Results { get; } = new ObservableCollection<T>();

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                NotifyOfPropertyChange(nameof(IsLoading));
            }
        }

        public string NoResultsMessage
        {
            get => _noResultsMessage;
            set
            {
                _noResultsMessage = value;
                NotifyOfPropertyChange(nameof(NoResultsMessage));
            }
        }

        /// <summary>
        /// Starts a new search; the results shown so far are cleared when asked.
        /// </summary>
        public object CreateSearchToken(bool clearResults)
        {
            var token = _searchToken = new object();
            if (clearResults)
                OnUIThread(() => Results.Clear());
            return token;
        }

        public void Add(object token, IEnumerable<T> items) => Add(token, items, true, false, null);

        /// <param name="append">False when the items replace the results shown so far.</param>
        /// <param name="isLoading">What IsLoading is once the items are added.</param>
        /// <param name="onAdded">Runs once the items are added.</param>
        public void Add(object token, IEnumerable<T> items, bool append, bool isLoading, Action onAdded)
        {
            var list = items.ToList();
            OnUIThread(() =>
            {
                if (token != _searchToken)
                    return;
                if (!append)
                    Results.Clear();
                foreach (var item in list)
                    Results.Add(item);
                IsLoading = isLoading;
                onAdded?.Invoke();
            });
        }

        static void OnUIThread(Action action) => ServiceContainer.GlobalInstance.GetService<IDispatcher>().InvokeOnUIThread(action);
    }
}

namespace SyreVan.Threading
{
    public interface IDispatcher
    {
        /// <summary>
        /// Queues the action on the UI thread and returns at once.
        /// </summary>
        void InvokeOnUIThread(Action action);
    }
}
