/*
 * Creates a COM manager object on a dedicated STA thread and gives it to callers through Invoke.
 * The first Invoke forces the lazy thread. That thread loads the class factory from the native
 * DLL, creates the _InProcessManager instance and hooks its Message event to the logger. It then
 * sets the shared ready event and runs a dispatcher loop. Callers wait on that event before their
 * action receives the stored manager, and any exception, including a timeout, is logged rather
 * than thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using SyreVan.ComponentModel;
using SyreVan.Threading;

namespace SyreVan.LicenceManagerOOPa.Interop
{
    static internal class InProcessDispatcher
    {
        [DllImport("obteZaManager.dll", EntryPoint = "DllGetClassObject", CallingConvention = CallingConvention.StdCall)]
        static extern uint DllGetClassObject ([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown, IidParameterIndex = 1)] out Object pUnknown);

        /// <summary>
        /// Lazy's default mode runs RunDispatcher at most once, so concurrent first callers share
        /// one thread.
        /// </summary>
        static Lazy<NamedThread> _dispatcherThread = new Lazy<NamedThread>(RunDispatcher);

        /// <summary>
        /// A manual reset event stays signalled once set, so every later wait returns at once; it
        /// is set only after _manager is assigned.
        /// </summary>
        static ManualResetEvent _dispatcherReady = new ManualResetEvent(false);
        static _InProcessManager _manager;

        /// <summary>
        /// The lambda overwrites errorResult only when function returns; if it throws, Invoke logs
        /// the exception and the caller's errorResult comes back unchanged.
        /// </summary>
        public static T Invoke<T>(Func<_InProcessManager, T> function, T errorResult = default(T), [CallerMemberName]string callerName = null)
        {
            Invoke(m => { errorResult = function(m); }, "Invoke+" + callerName);
            return errorResult;
        }

        public static void Invoke(Action<_InProcessManager> action, [CallerMemberName]string callerName = null, int timeout = 10000)
        {
            try
            {
                var worker = _dispatcherThread.Value; // References the lazy value, if this is the first time, will start..
                // and block until the VB6 thread is ready
                if (!_dispatcherReady.WaitOne(timeout))
                    throw new TimeoutException();
                action(_manager);
            }
            catch (Exception ex)
            {
                Logger.Instance.ErrorFormat("Dispatcher exception (from {1}): {0}", ex, callerName);
            }
        }

        private static NamedThread RunDispatcher()
        {
            var thread = new NamedThread("VB6 STA Thread", () =>
            {
                try
                {
                    Logger.Instance.Info("Started VB6 STA Thread");
                    Guid clsid = typeof(InProcessManager).GUID;
                    Guid iid = typeof(IClassFactory).GUID;
                    var result = DllGetClassObject(clsid, iid, out var aObject);
                    Logger.Instance.Info($"VB6 STA Thread - DllGetClassObject returned {result}");
                    var CF = aObject as IClassFactory;

                    var iid_ = typeof(_InProcessManager).GUID;
                    IntPtr ptr;
                    // A failing HRESULT throws here, so the ready event stays unset and the outer
                    // catch logs and rethrows.
                    Marshal.ThrowExceptionForHR(CF.CreateInstance(IntPtr.Zero, ref iid_, out ptr));
                    Logger.Instance.Info($"VB6 STA Thread - Creating instance of _InProcessManager");

                    _manager = (_InProcessManager)Marshal.GetObjectForIUnknown(ptr);
                    new ComAwareEventInfo(typeof(__InProcessManager_Event), "Message").AddEventHandler(_manager, new __InProcessManager_MessageEventHandler(OnMessage));
                    Logger.Instance.Info($"VB6 STA Thread - Attaching logging event for _InProcessManager");

                    _dispatcherReady.Set();
                    Logger.Instance.Info($"Finished creating VB6 STA Thread, running dispatcher");
                    // Now run the dispatcher
                    Dispatcher.Run();
                }
                catch (Exception ex)
                {
                    Logger.Instance.ErrorFormat("Fatal exception: {0}", ex);
                    throw;
                }
            }, isStaThread: true);
            return thread;
        }

        public static void OnMessage(ref int logtype, ref string module, ref string Msg)
        {
            // A logtype of 4 or more is logged as info, while 3, for example, becomes a warning.
            if (logtype >= 4)
                Logger.Instance.Info(Msg);
            else
                Logger.Instance.Warn(Msg);
        }
    }
}
