/*
 * Joins the named property values of each entity, in order, into one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace GALRAREN.Library.Core.Common
{
    public class FuzzySearch
    {
        public StringBuilder GetLikeStr<T>(List<T> listObject,String[] results)
        {
            StringBuilder sb = new StringBuilder();
            if (listObject.Count != 0)
            {
                for (int i = 0; i < listObject.Count; i++)
                {
                    T entity = listObject.ElementAt(i);
                    for (int j = 0; j < results.Length; j++)
                    {
                        PropertyInfo p = entity.GetType().GetProperty(results[j]);
                        sb.Append(Convert.ToString(p.GetValue(entity, null))).Append(",");
                    }
                }
                // Removes the trailing comma. For example, two entities with property Name give
                // "A,B". An empty list skips this, and a property that does not exist makes p
                // null.
                sb.Remove(sb.Length - 1, 1);
            }
            return sb;
        }
    }
}
