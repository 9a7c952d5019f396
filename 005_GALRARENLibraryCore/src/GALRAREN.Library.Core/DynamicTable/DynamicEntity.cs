/*
 * Holds one row of a dynamic table as a map from each column name to its value as text.
 */
using System.Collections.Generic;

namespace GALRAREN.Library.Core.DynamicTable
{
    public class DynamicEntity
    {
        Dictionary<string, string> _rowInfo;

        public Dictionary<string, string> RowInfo
        {
            get { return _rowInfo; }
            set { _rowInfo = value; }
        }
    }
}
