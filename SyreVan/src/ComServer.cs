using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace SyreVan.ComponentModel
{
    /// <summary>
    /// COM's IClassFactory. CreateInstance returns the HRESULT rather than throwing.
    /// </summary>
    [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassFactory
    {
        [PreserveSig]
        int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);

        [PreserveSig]
        int LockServer(bool fLock);
    }

    /// <summary>
    /// Makes a new TClass for each COM client, handed out through the interface the client asks for.
    /// </summary>
    [ComVisible(true)]
    public class ClassFactory<TClass, TInterface> : IClassFactory where TClass : TInterface, new()
    {
        const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);

        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            ppvObject = IntPtr.Zero;
            if (pUnkOuter != IntPtr.Zero)
                return CLASS_E_NOAGGREGATION;

            var unknown = Marshal.GetIUnknownForObject(new TClass());
            try
            {
                return Marshal.QueryInterface(unknown, ref riid, out ppvObject);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public int LockServer(bool fLock)
        {
            if (fLock)
                OutOfProcessServer.Lock();
            else
                OutOfProcessServer.Unlock();
            return 0;
        }
    }

    /// <summary>
    /// Serves one class from this process: Run registers its class factory with COM and pumps
    /// messages until the last lock (one per live object) is released.
    /// </summary>
    public static class OutOfProcessServer
    {
        const uint CLSCTX_LOCAL_SERVER = 4, REGCLS_MULTIPLEUSE = 1, REGCLS_SUSPENDED = 4, WM_QUIT = 0x12;

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, uint dwClsContext, uint flags, out uint lpdwRegister);
        [DllImport("ole32.dll")]
        static extern int CoResumeClassObjects();
        [DllImport("ole32.dll")]
        static extern int CoRevokeClassObject(uint dwRegister);
        [DllImport("kernel32.dll")]
        static extern uint GetCurrentThreadId();
        [DllImport("user32.dll")]
        static extern bool PostThreadMessage(uint idThread, uint Msg, UIntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        static extern int GetMessage(out MSG lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax);
        [DllImport("user32.dll")]
        static extern bool TranslateMessage(ref MSG lpMsg);
        [DllImport("user32.dll")]
        static extern IntPtr DispatchMessage(ref MSG lpMsg);

        [StructLayout(LayoutKind.Sequential)]
        struct MSG
        {
            public IntPtr hwnd;
            public uint message;
            public UIntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public int x, y;
        }

        static int _lockCount;
        static uint _mainThreadId;

        public static void Run(Guid clsid, IClassFactory factory)
        {
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, factory, CLSCTX_LOCAL_SERVER, REGCLS_MULTIPLEUSE | REGCLS_SUSPENDED, out var cookie));
            try
            {
                _mainThreadId = GetCurrentThreadId();
                Marshal.ThrowExceptionForHR(CoResumeClassObjects());
                // Objects that clients have released are only finalized, and so unlocked, by a
                // garbage collection.
                using (new Timer(_ => GC.Collect(), null, 5000, 5000))
                    while (GetMessage(out var msg, IntPtr.Zero, 0, 0) > 0)
                    {
                        TranslateMessage(ref msg);
                        DispatchMessage(ref msg);
                    }
            }
            finally
            {
                CoRevokeClassObject(cookie);
            }
        }

        public static int Lock() => Interlocked.Increment(ref _lockCount);

        /// <summary>
        /// The last unlock ends Run's message loop, if it is running.
        /// </summary>
        public static int Unlock()
        {
            var count = Interlocked.Decrement(ref _lockCount);
            if (count == 0 && _mainThreadId != 0)
                PostThreadMessage(_mainThreadId, WM_QUIT, UIntPtr.Zero, IntPtr.Zero);
            return count;
        }
    }

    public static class ComComponentHelper
    {
        /// <summary>
        /// Turns the class's registration (as regasm wrote it) into a local server that starts the
        /// class's executable.
        /// </summary>
        public static void RegisterLocalServer(Type t)
        {
            using (var clsid = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + t.GUID.ToString("B").ToUpperInvariant()))
            {
                clsid.DeleteSubKeyTree("InprocServer32", false);
                using (var server = clsid.CreateSubKey("LocalServer32"))
                    server.SetValue("", "\"" + t.Assembly.Location + "\"");
            }
        }

        public static void UnregisterLocalServer(Type t)
        {
            using (var clsid = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B").ToUpperInvariant(), true))
                clsid?.DeleteSubKeyTree("LocalServer32", false);
        }
    }
}
