/*
 * A generic tag-keyed store behind Products and Licences, with a lazily built array snapshot that
 * each successful add discards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObveTia
{
    public class ScriptingDictionary<T>
    {
        readonly Dictionary<string, T> _itemsByTag = new Dictionary<string, T>();

        object[] _items;
        public Array Items() => _items ?? (_items = _itemsByTag.Values.Cast<object>().ToArray());
        public bool Exists(string tag) => _itemsByTag.ContainsKey(tag);
        /// <summary>
        /// An unknown tag throws KeyNotFoundException, so callers check Exists first.
        /// </summary>
        public T item(string tag) => _itemsByTag[tag];

        internal void Add(string tag, T item)
        {
            // Duplicate tags are ignored silently, so the first item added under a tag is kept.
            if (Exists(tag))
                return;

            _itemsByTag.Add(tag, item);
            _items = null;
        }
    }
}
