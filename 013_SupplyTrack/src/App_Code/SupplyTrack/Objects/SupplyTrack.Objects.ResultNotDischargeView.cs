/*
 * Extends ResultNotDischarge with string fields: customs form patent, number, custom number and
 * section, plus customer, invoice, model, invoice item and part numbers. It also adds a string
 * form of the inherited Rollbacked flag. The nine string properties have no initializer, so each
 * starts as null rather than empty.
 */
namespace SupplyTrack.Objects
{
    public partial class ResultNotDischargeView : ResultNotDischarge
    {
        private string _CustomsFormPatent;
        public string CustomsFormPatent
        {
            get { return _CustomsFormPatent; }
            set { _CustomsFormPatent = value; }
        }

        private string _CustomsFormNumber;
        public string CustomsFormNumber
        {
            get { return _CustomsFormNumber; }
            set { _CustomsFormNumber = value; }
        }

        private string _CustomsFormCustomNumber;
        public string CustomsFormCustomNumber
        {
            get { return _CustomsFormCustomNumber; }
            set { _CustomsFormCustomNumber = value; }
        }

        private string _CustomsFormCustomSection;
        public string CustomsFormCustomSection
        {
            get { return _CustomsFormCustomSection; }
            set { _CustomsFormCustomSection = value; }
        }

        private string _CustomerNumber;
        public string CustomerNumber
        {
            get { return _CustomerNumber; }
            set { _CustomerNumber = value; }
        }

        private string _InvoiceNumber;
        public string InvoiceNumber
        {
            get { return _InvoiceNumber; }
            set { _InvoiceNumber = value; }
        }

        private string _ModelNumber;
        public string ModelNumber
        {
            get { return _ModelNumber; }
            set { _ModelNumber = value; }
        }

        private string _InvoiceDetailItem;
        public string InvoiceDetailItem
        {
            get { return _InvoiceDetailItem; }
            set { _InvoiceDetailItem = value; }
        }

        private string _PartNumber;
        public string PartNumber
        {
            get { return _PartNumber; }
            set { _PartNumber = value; }
        }
        /// <summary>
        /// The getter turns the inherited Rollbacked flag into "1" when true and "0" otherwise, so
        /// it never returns null or an empty string. Any code that filters or sorts on it sees only
        /// those two values.
        /// </summary>
        public string RollbackedValue
        {
            get
            {
                if (Rollbacked)
                    return "1";
                else
                    return "0";
            }
            set { RollbackedValue = value; }
        }
    }
}
