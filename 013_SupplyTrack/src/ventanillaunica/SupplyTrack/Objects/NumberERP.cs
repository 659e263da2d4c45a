/*
 * Extends Generic with a company id, two number strings, an active flag and a location string.
 * Only IdCompany changes a value on the way out: its getter maps any stored id of zero or below to
 * -1.
 */
namespace SupplyTrack.Objects
{
    public class NumberERP : Generic
    {
        protected int idCompany = -1;
        protected string numberInERP = string.Empty;
        protected string numberCompany = string.Empty;
        protected bool active;
        /// <summary>
        /// numberLocation has no initializer, unlike the other strings, so NumberLocation is null
        /// rather than empty until it is set.
        /// </summary>
        protected string numberLocation;

        public int IdCompany
        {
            // Example: setting 0 or -5 reads back as -1, while 12 reads back as 12. The field
            // itself keeps whatever was set.
            get { return this.idCompany > 0 ? this.idCompany : -1; }
            set { this.idCompany = value; }
        }

        public string NumberInERP
        {
            get { return this.numberInERP; }
            set { this.numberInERP = value; }
        }

        public string NumberCompany
        {
            get { return this.numberCompany; }
            set { this.numberCompany = value; }
        }

        public bool Active
        {
            get
            {
                return this.active;
            }
            set
            {
                this.active = value;
            }
        }

        public string NumberLocation
        {
            get
            {
                return this.numberLocation;
            }
            set
            {
                this.numberLocation = value;
            }
        }
    }
}
