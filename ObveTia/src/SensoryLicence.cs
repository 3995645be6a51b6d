/*
 * Declares the COM dual interfaces that the Licence and Manager classes expose to script and
 * compiled clients, plus imported interfaces for the in-process licence component they forward to.
 * Licence implements _Licence and Licence___v0, and Manager implements _Manager, so a client call
 * enters through these interfaces and is passed by InProcessDispatcher to _InProcessManager or to
 * an _InProcessLicence fetched from it. Each exported group repeats the same members so clients
 * bound to any of the interfaces see the same members.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObveTia
{
    /// <summary>
    /// Licence___v0 and _Licence declare the same members so clients compiled against either
    /// interface keep working.
    /// </summary>
    [ComVisible(true), Guid("3D9DDDD1-C56A-41E2-B2D3-08F9135A9AEF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Licence___v0
    {
        /// <summary>
        /// In a dual interface the declaration order fixes the vtable slots, so reordering or
        /// inserting members here breaks clients compiled against the existing layout.
        /// </summary>
        string Tag { get; }
        string LongName { get; }
        /// <summary>
        /// Licence reads this once per LicenceStatusText call and maps it to text, so both members
        /// stay consistent with each other.
        /// </summary>
        short LicenceState { get; }
        string LicenceStatusText { get; }
        bool UnlockLicence(ref string ComputerCode, ref string UserKey, ref string UnlockCode);
        short ssCheckLicence_Code();
        string UserKey { get; }
        short LicenceType { get; }
    }

    [ComVisible(true), Guid("4B805226-CC52-41D2-9811-84E46D4FEA1A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Licence
    {
        /// <summary>
        /// Licence lists _Licence first, and with ClassInterfaceType.None the first implemented
        /// interface becomes the default one that script clients see.
        /// </summary>
        string Tag { get; }
        string LongName { get; }
        short LicenceState { get; }
        string LicenceStatusText { get; }
        /// <summary>
        /// Licence copies the three strings and hands them to the in-process licence; the caller's
        /// variables are left as they were passed in.
        /// </summary>
        bool UnlockLicence(ref string ComputerCode, ref string UserKey, ref string UnlockCode);
        short ssCheckLicence_Code();
        string UserKey { get; }
        short LicenceType { get; }
    }

    [ComVisible(true), Guid("8DD1FB56-E7BF-48D0-BA7E-621F10C491B2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Licences
    {
        /// <summary>
        /// Items is marshalled as a SAFEARRAY of VARIANTs so script clients can enumerate it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)]
        Array Items();
        /// <summary>
        /// Manager.UnlockLicence calls Exists before item, so an unknown tag is logged and yields
        /// null rather than failing the lookup.
        /// </summary>
        bool Exists(string Tag);
        Licence item(string Tag);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("4494DF1A-B8C6-4B63-8D7D-2417E7A87402")]
    public interface _Manager
    {
        /// <summary>
        /// The folder is copied and forwarded to the in-process manager only on the first call that
        /// finds no products loaded.
        /// </summary>
        void Initialize(ref string SensoryFolder);
        void InitializeInstalledProducts();
        Products AllProducts { get; }
        Licences Licences { get; }
        /// <summary>
        /// When the in-process call fails, Manager returns "0000000000", the fallback it passes to
        /// InProcessDispatcher.Invoke.
        /// </summary>
        string ComputerCode { get; }
        void LogMessage(ref int logtype, ref string module, ref string Msg);
        /// <summary>
        /// Returns the Licence whose tag is the key's first five characters, or null when the code
        /// check fails or no licence has that tag.
        /// </summary>
        Licence UnlockLicence(ref string ComputerCode, ref string sUserKey, ref string sUnlockCode);
        bool CheckUnlockCode(ref string ComputerCode, ref string sUserKey, ref string sUnlockCode);
        void SetFormFont(ref object obsolete);
        bool UpdateLicenceFileFormat();
        /// <summary>
        /// After the in-process refresh, Manager clears every product's cached licence so the next
        /// read reflects the new states.
        /// </summary>
        void RefreshAllStates();
        /// <summary>
        /// DispId 0 makes Products the default member, so script can write manager("TAG") or
        /// manager(id).
        /// </summary>
        [DispId(0)]
        object Products(object key);
    }

    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("0DB623A9-E31E-4FD3-97CE-C2E0E24C4625")]
    public interface _Product
    {
        bool IsInstalled { get; }
        string Tag { get; }
        string LongName { get; }
        short Id { get; }
        /// <summary>
        /// Manager.RefreshAllStates sets this to null on each product, and
        /// InitializeInstalledProducts reads its LicenceState.
        /// </summary>
        Licence licence { get; }
        Licences AllLicences { get; }
        string InstallPath { get; }
    }

    /// <summary>
    /// DefaultMember item lets script index the collection directly by tag.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), Guid("58B9EFB7-2EB8-416E-BE11-EE7B0522D211"), DefaultMember("item")]
    public interface _Products
    {
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)]
        Array Items();
        bool Exists(string Tag);
        Product item(string Tag);
    }

    [ComVisible(true), Guid("01E87D09-53F7-4B6F-95DB-7AE8EFD08B05"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Product___v0
    {
        bool IsInstalled { get; }
        string Tag { get; }
        string LongName { get; }
        short Id { get; }
        Licence licence { get; }
        Licences AllLicences { get; }
        string InstallPath { get; }
    }

    /// <summary>
    /// Product___v0 and Product___v1 repeat _Product so clients bound to any of these interfaces
    /// find the same layout.
    /// </summary>
    [ComVisible(true), Guid("CC082FFE-3D66-4C12-911D-38C55C271E65"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Product___v1
    {
        bool IsInstalled { get; }
        string Tag { get; }
        string LongName { get; }
        short Id { get; }
        Licence licence { get; }
        Licences AllLicences { get; }
        string InstallPath { get; }
    }
}

namespace SyreVan.LicenceManagerOOPa.Interop
{
    /// <summary>
    /// Source interface that the in-process manager raises events through; it is dispatch-only,
    /// with Message at DispId 1.
    /// </summary>
    [ComImport, Guid("BFCA50C9-8604-45B7-A4F5-716ECA354B94"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __InProcessManager
    {
        /// <summary>
        /// PreserveSig keeps the event call from turning failure results into exceptions on the
        /// source side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(1)]
        void Message(ref int logtype, ref string module, ref string Msg);
    }

    /// <summary>
    /// ComEventInterface lets .NET code subscribe to Message as an ordinary event backed by the COM
    /// connection point.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(__InProcessManager), typeof(__InProcessManager))]
    public interface __InProcessManager_Event
    {
        event __InProcessManager_MessageEventHandler Message;
    }

    /// <summary>
    /// Marking the delegate not COM-visible keeps it out of the exported type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void __InProcessManager_MessageEventHandler(ref int logtype, ref string module, ref string Msg);

    [ComImport, Guid("6E410392-C530-4866-93EE-37EDB0500C50"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _InProcessManager
    {
        void Initialize(ref string SensoryFolder);
        /// <summary>
        /// Returns a Scripting.Dictionary keyed by tag; Licence checks it with Exists and casts
        /// item[Tag] to InProcessLicence.
        /// </summary>
        Scripting.Dictionary Products();
        Scripting.Dictionary Licences();
        string ComputerCode();
        void LogMessage(ref int logtype, ref string module, ref string Msg);
        void SetFormFont(ref object obsolete);
        bool CheckUnlockCode(ref string ComputerCode, ref string sUserKey, ref string sUnlockCode);
        InProcessLicence UnlockLicence(ref string ComputerCode, ref string sUserKey, ref string sUnlockCode);
        bool UpdateLicenceFileFormat();
        /// <summary>
        /// Manager discards this result and passes a null object as the fallback for a failed call.
        /// </summary>
        object InitializeInstalledProducts();
        void RefreshAllStates();
        /// <summary>
        /// Arguments are passed by reference to match the in-process component's signature.
        /// </summary>
        void AddLicence(ref string Tag, ref short demodays, ref string LongName);
    }

    /// <summary>
    /// Tag, LongName and LicenceState are methods here, while LicenceType and UserKey are
    /// properties, so Licence calls them in those forms.
    /// </summary>
    [Guid("A0BCADE3-42E7-4D48-8A30-A2C1E5AD3932"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _InProcessLicence
    {
        string Tag();
        short LicenceState();
        string LicenceStatusText();
        bool UnlockLicence(ref string ComputerCode, ref string UserKey, ref string UnlockCode);
        short ssCheckLicence_Code();
        string LongName();
        short LicenceType { get; }
        string UserKey { get; }
        /// <summary>
        /// Manager calls this through each Licence only for installed products that are not fully
        /// licenced.
        /// </summary>
        void CheckDemoStarted();
    }
}
