/*
 * A COM-visible collection of Product objects keyed by tag, built on ScriptingDictionary.
 */
namespace ObveTia 
{
	using System.Runtime.InteropServices;

    [ComVisible(true), Guid("B50804DA-A908-4ACD-973B-8F17DBDB46D3")]
    [ClassInterface(ClassInterfaceType.None)]
	public class Products : ScriptingDictionary<Product>, _Products
	{
	}
}
