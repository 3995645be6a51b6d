// Stand-in for the Microsoft Scripting Runtime's Dictionary (scrrun.dll, a Windows COM library that
// these machines lack): keyed items, with just Exists and item[key] as ObveTia calls them.
namespace Scripting
{
    public class Dictionary
    {
        public System.Collections.Generic.Dictionary<object, object> item { get; } = new System.Collections.Generic.Dictionary<object, object>();

        public bool Exists(object Key) => item.ContainsKey(Key);
    }
}
