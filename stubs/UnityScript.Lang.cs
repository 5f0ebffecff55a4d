// Stand-in for UnityScript's Array (UnityScript.Lang.Array). Not UnityScript's code: written from its calls.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        private readonly List<object> items = new List<object>();

        public object this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public void Push(object value)
        {
            items.Add(value);
        }

        public void sort()
        {
            items.Sort(Comparer<object>.Default);
        }

        public void Reverse()
        {
            items.Reverse();
        }
    }
}
