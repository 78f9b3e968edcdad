// Stand-in for the third-party control suite's shared types (namespaces Infragistics.Win and
// Infragistics.Win.UltraWinTabs): the appearance object, the enums the screen's designers set and
// the keyed list behind the suite's collections. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Etched
    }

    public enum AutoCompleteMode
    {
        Default,
        None,
        Append,
        Suggest,
        SuggestAppend
    }

    // Look of a control or tool; the stand-in controls carry it without drawing it.
    public class Appearance
    {
        // An image or an index into an image list (the designers use indexes).
        public object Image { get; set; }
    }

    // By position or by key (null when none has it), add, enumerate.
    public class KeyedItems<T> : IEnumerable<T> where T : class
    {
        private readonly List<T> items = new List<T>();
        private readonly Func<T, string> keyOf;

        internal KeyedItems(Func<T, string> keyOf)
        {
            this.keyOf = keyOf;
        }

        public int Count => items.Count;
        public T this[int index] => items[index];
        public T this[string key] => items.FirstOrDefault(i => keyOf(i) == key);

        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public virtual T Add(T item)
        {
            items.Add(item);
            return item;
        }

        public void AddRange(T[] range)
        {
            foreach (T item in range)
            {
                Add(item);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle
    {
        Default,
        Flat,
        VisualStudio
    }
}
