using System;
using System.Threading;

namespace SyreVan.Threading
{
    /// <summary>
    /// A named background thread that starts at once. An exception that escapes the action is
    /// logged and ends only this thread, not the process.
    /// </summary>
    public class NamedThread
    {
        readonly Thread _thread;

        public NamedThread(string name, Action action, bool isStaThread = false)
        {
            _thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Logger.Instance.ErrorFormat("Thread '{0}' ended with an exception: {1}", name, ex);
                }
            }) { Name = name, IsBackground = true };
            if (isStaThread)
                _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }
    }
}
