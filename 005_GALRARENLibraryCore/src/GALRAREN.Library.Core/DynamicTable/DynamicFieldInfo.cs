/*
 * Describes one column of a dynamic table: its name and the length used for its varchar type.
 */
namespace GALRAREN.Library.Core.DynamicTable
{
    public class DynamicFieldInfo
    {
        string _name;
        int _length;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }
    }
}
