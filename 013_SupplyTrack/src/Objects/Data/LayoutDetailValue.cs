/*
 * Holds one value read for a layout detail, together with the outcome of each validation check
 * applied to it and the messages and type names that go with it. The class has no logic of its
 * own. Every property maps one-to-one onto a protected field, and setters store whatever they
 * receive without checks. A fresh instance therefore carries only the defaults set on the fields.
 */
namespace SupplyTrack.Objects
{
    public class LayoutDetailValue
    {
        /// <summary>
        /// Both ids start at -1 and keep it until a caller sets them, so -1 reads as unset; nothing
        /// here stops a caller from assigning -1 or any other int later.
        /// </summary>
        protected int idLayoutDetail = -1;
        protected int idRow = -1;
        /// <summary>
        /// The text behind Value lives in dataValue, while ReadValue uses the separate readValue
        /// field; nothing in the class copies one into the other.
        /// </summary>
        protected string dataValue = string.Empty;
        /// <summary>
        /// Every validity flag starts true, so a new instance reports valid on all checks until
        /// some caller clears a flag. Each check has a plain flag and a Row flag in separate
        /// fields, and no code here keeps the pair in step.
        /// </summary>
        protected bool isValidType = true;
        protected bool isValidTypeRow = true;
        protected bool isValidRule = true;
        protected bool isValidFK = true;
        protected bool isValidFKRow = true;
        protected bool isValidMandatory = true;
        protected bool isValidMandatoryRow = true;
        /// <summary>
        /// String fields start empty rather than null, so callers can compare or append without a
        /// null check unless they assign null themselves.
        /// </summary>
        protected string validationMessage = string.Empty;
        protected string field = string.Empty;
        protected string sQLType = string.Empty;
        protected string sQLTypeFK = string.Empty;
        /// <summary>
        /// Starts at -1 like the other ids, meaning no foreign key has been assigned to this value
        /// yet.
        /// </summary>
        protected int idLayoutForeignKey = -1;
        protected bool isValidUniqueKeyRow = true;
        protected bool isValidUniqueKey = true;
        /// <summary>
        /// Starts true like the validity flags, so an instance takes part in the unique-series
        /// check unless a caller sets it false.
        /// </summary>
        protected bool validateUniqueSerieValue = true;
        protected bool isValidTableRule = true;
        protected bool isValidTableRuleRow = true;
        protected string readValue = string.Empty;
        /// <summary>
        /// Defaults to false, so a value counts as not optional unless a caller marks it.
        /// </summary>
        protected bool isOptional = false;

        public int IdLayoutDetail
        {
            get { return this.idLayoutDetail; }
            set { this.idLayoutDetail = value; }
        }
        public int IdRow
        {
            get { return this.idRow; }
            set { this.idRow = value; }
        }
        /// <summary>
        /// The property name Value differs from its field dataValue, so search for dataValue when
        /// tracing writes made from inside the class.
        /// </summary>
        public string Value
        {
            get { return this.dataValue; }
            set { this.dataValue = value; }
        }
        public bool IsValidType
        {
            get { return this.isValidType; }
            set { this.isValidType = value; }
        }
        public bool IsValidTypeRow
        {
            get { return this.isValidTypeRow; }
            set { this.isValidTypeRow = value; }
        }
        public bool IsValidRule
        {
            get { return this.isValidRule; }
            set { this.isValidRule = value; }
        }
        public bool IsValidFK
        {
            get { return this.isValidFK; }
            set { this.isValidFK = value; }
        }
        public bool IsValidFKRow
        {
            get { return this.isValidFKRow; }
            set { this.isValidFKRow = value; }
        }
        public bool IsValidMandatory
        {
            get { return this.isValidMandatory; }
            set { this.isValidMandatory = value; }
        }
        public bool IsValidMandatoryRow
        {
            get { return this.isValidMandatoryRow; }
            set { this.isValidMandatoryRow = value; }
        }
        public string ValidationMessage
        {
            get { return this.validationMessage; }
            set { this.validationMessage = value; }
        }
        
        public string Field
        {
            get { return this.field; }
            set { this.field = value; }
        }

        public string SQLType
        {
            get { return this.sQLType; }
            set { this.sQLType = value; }
        }

        public string SQLTypeFK
        {
            get { return this.sQLTypeFK; }
            set { this.sQLTypeFK = value; }
        }
        public int IdLayoutForeignKey
        {
            get { return this.idLayoutForeignKey; }
            set { this.idLayoutForeignKey = value; }
        }
        public bool IsValidUniqueKey
        {
            get { return isValidUniqueKey; }
            set { isValidUniqueKey = value; }
        }
        public bool IsValidUniqueKeyRow
        {
            get { return isValidUniqueKeyRow; }
            set { isValidUniqueKeyRow = value; }
        }

        public bool ValidateUniqueSerieValue
        {
            get { return this.validateUniqueSerieValue; }
            set { validateUniqueSerieValue = value; }
        }
        
        public bool IsValidTableRule
        {
            get { return this.isValidTableRule; }
            set { this.isValidTableRule = value; }
        }
        public bool IsValidTableRuleRow
        {
            get { return this.isValidTableRuleRow; }
            set { this.isValidTableRuleRow = value; }
        }
        public string ReadValue
        {
            get { return this.readValue; }
            set { this.readValue = value; }
        }
        public bool IsOptional
        {
            get { return this.isOptional; }
            set { this.isOptional = value; }
        }
    }
}
