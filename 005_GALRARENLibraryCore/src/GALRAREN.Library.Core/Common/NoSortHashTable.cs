/*
 * A Hashtable whose Keys property returns keys in the order they were added, tracked by a parallel
 * ArrayList updated by Add, Remove and Clear.
 */
using System.Collections.Generic;
using System.Collections;
namespace GALRAREN.Library.Core.Common
{
    public class NoSortHashTable:Hashtable
    {
        ArrayList list = new ArrayList();
        public override void Add(object key, object value)
        {
            base.Add(key, value);
            list.Add(key);
        }
        public override void Clear()
        {
            base.Clear();
            list.Clear();
        }
        public override void Remove(object key)
        {
            base.Remove(key);
            list.Remove(key);
        } 
        /// <summary>
        /// Returns the ArrayList itself.
        /// </summary>
        public override System.Collections.ICollection Keys
        {
            get
            {
                return list;
            }
        } 
    }
}
