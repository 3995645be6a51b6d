using System.Runtime.InteropServices;

namespace SyreVan.LicenceManagerOOPa.Interop
{
    /// <summary>
    /// The in-process component's manager class; InProcessDispatcher asks obteZaManager.dll for its
    /// class factory by this type's GUID. The component's class id is not named anywhere in this
    /// source, so it is not set here: give this class a [Guid] with the CLSID that
    /// obteZaManager.dll registers for its InProcessManager class.
    /// </summary>
    public class InProcessManager
    {
    }

    /// <summary>
    /// A licence object of the in-process component, as its Licences() dictionary holds it and as
    /// its UnlockLicence returns it.
    /// </summary>
    [ComImport, Guid("A0BCADE3-42E7-4D48-8A30-A2C1E5AD3932")]
    public interface InProcessLicence : _InProcessLicence
    {
    }
}
