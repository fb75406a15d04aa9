using System;
using System.Collections.Generic;
using System.Linq;

namespace ALTADOR.ALTADOR2.Configuration
{
    // Set-like collection of unique items backed by a dictionary's keys
    public class HashCollection<T> : ICollection<T>
    {
        /// <summary>
        /// The values are always null and only the keys carry data. A null item therefore cannot be
        /// stored, because dictionary keys may not be null.
        /// </summary>
        private Dictionary<T, object> _dict = new Dictionary<T, object>();

        #region IEnumerable Members

        /// <summary>
        /// Items come back in the dictionary's key order, which is not guaranteed to match
        /// insertion.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return _dict.Keys.GetEnumerator();
        }

        #endregion

        #region ICollection<T> Members

        /// <summary>
        /// The behavior of this property differs from Collections (ie. ArrayList)
        /// which return false. This is in line with MSDN Doc for Dictionary.Keys.IsReadOnly
        /// property.
        /// </summary>
        public bool IsReadOnly
        {
            // The dictionary's key collection reports itself read-only, so this always returns
            // true even though Add, Remove and Clear work.
            get
            {
                ICollection<T> keys = _dict.Keys;
                return keys.IsReadOnly;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _dict.Keys.GetEnumerator();

        }

        #endregion

        #region ICollection<T> Members

        /// <summary>
        /// Maintain data consistency between type T collection.
        /// data is completely represented in the dictionary key.
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item)
        {
            // Adding a duplicate throws ArgumentException instead of being ignored as a set would.
            _dict.Add(item, null);
        }

        public void Clear()
        {
            _dict.Clear();
        }

        public int Count
        {
            get { return _dict.Count; }
        }

        public bool Contains(T item)
        {
            return _dict.ContainsKey(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _dict.Keys.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            // Returns false when the item is absent.
            return _dict.Remove(item);
        }

        #endregion
    }
}
