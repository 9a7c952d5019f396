/*
 * Holds one record as five plain get/set properties over private fields, with no validation or
 * logic between them.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    public class sysdiagrams
    {
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _principalId;
        public int principal_id
        {
            get { return _principalId; }
            set { _principalId = value; }
        }

        private int _diagramId;
        public int diagram_id
        {
            get { return _diagramId; }
            set { _diagramId = value; }
        }

        /// <summary>
        /// Nullable, so an absent version reads back as null rather than zero.
        /// </summary>
        private int? _version;
        public int? version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array show
        /// through this property.
        /// </summary>
        private byte[] _definition;
        public byte[] definition
        {
            get { return _definition; }
            set { _definition = value; }
        }
    }
}
