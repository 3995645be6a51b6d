/*
 * A COM-visible collection of Licence objects keyed by tag, with all storage inherited from
 * ScriptingDictionary.
 */
using System.Runtime.InteropServices;

namespace ObveTia 
{
    using System;
    using Scripting;

    [ComVisible(true), Guid("EF029200-428C-4B00-87CA-1F2FCC743167")]
    [ClassInterface(ClassInterfaceType.None)]
	public class Licences : ScriptingDictionary<Licence>, _Licences
	{
	}
}
