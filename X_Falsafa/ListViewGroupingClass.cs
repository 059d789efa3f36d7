using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace X_Falsafa
{
    /// <summary>
    /// One group of a grouped ListView: its items under the key heading.
    /// </summary>
    public class ListViewGroupingClass<K, T> : ObservableCollection<T>
    {
        public K heading { get; private set; }

        public ListViewGroupingClass(K key, IEnumerable<T> items) : base(items)
        {
            heading = key;
        }
    }
}
