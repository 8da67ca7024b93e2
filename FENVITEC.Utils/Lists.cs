using System.Collections;
using System.Collections.Generic;

namespace FENVITEC.Utils.Lists
{
    /// <summary>A list numbered from 1, as the program's older modules number wells and curves.</summary>
    public class BasedList<T> : IEnumerable<T>
    {
        private readonly List<T> items;

        public BasedList(IEnumerable<T> items)
        {
            this.items = new List<T>(items);
        }

        /// <summary>The item of that number, from 1.</summary>
        public T this[int number]
        {
            get { return items[number - 1]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
