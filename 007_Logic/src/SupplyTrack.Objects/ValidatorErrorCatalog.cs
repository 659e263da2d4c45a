/*
 * Holds one validator error catalog record behind plain get/set properties that store whatever is
 * assigned, with no checks. A new record has its two integer fields at -1 and its strings empty.
 */
namespace SupplyTrack.Objects
{
    public class ValidatorErrorCatalog

    {
        /// <summary>Llave primaria</summary>
        protected int idValidatorErrorCatalog = -1;
        protected string registerNumber = string.Empty;
        protected string registerField = string.Empty;
        /// <summary>
        /// errorType starts at -1, like idValidatorErrorCatalog, so both read -1 until set rather
        /// than 0.
        /// </summary>
        protected int errorType = -1;
        protected string errorCode = string.Empty;
        /// <summary>
        /// The string fields start as string.Empty, so a new record returns empty strings, not
        /// null.
        /// </summary>
        protected string errorDescription = string.Empty;

        /// <summary>
        /// Llave primaria
        /// </summary>

        public int IdValidatorErrorCatalog
        {
            get { return idValidatorErrorCatalog; }
            set { idValidatorErrorCatalog = value; }
        }
        public string RegisterNumber
        {
            get { return registerNumber; }
            set { registerNumber = value; }
        }
        public string RegisterField
        {
            get { return registerField; }
            set { registerField = value; }
        }
        public int ErrorType
        {
            get { return errorType; }
            set { errorType = value; }
        }
        public string ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }
        public string ErrorDescription
        {
            get { return errorDescription; }
            set { errorDescription = value; }
        }
    }
}
