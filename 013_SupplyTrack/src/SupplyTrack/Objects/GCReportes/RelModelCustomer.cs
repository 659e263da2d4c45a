/*
 * Holds one pairing of a model and a customer as a data object: their ids, descriptive text,
 * numbers and a frequency value. The SupplyTrackTable attribute binds the class to a table, and
 * both id properties carry KeyProperty.
 */
using SupplyTrack.Controls;

namespace SupplyTrack.Objects
{
    [SupplyTrackTable("GT_PartesXProveedor")]
    public class RelModelCustomer
    {
        #region Members

        #region Protected Members

        /// <summary>
        /// Both ids start at -1, which the getters also return for any stored value that is not
        /// above zero.
        /// </summary>
        protected int idModel = -1;
        protected int idCustomer = -1;
        protected string descriptionModel = string.Empty;
        protected string customer = string.Empty;
        protected int frequency = -1;
        protected string numberModel = string.Empty;
        protected string numberCustomer = string.Empty;

        #endregion

        #endregion

        #region Constructor(s)

        public RelModelCustomer() { }

        #endregion

        #region Properties

        [KeyProperty(false)]
        public int IdModel
        {
            // Example: setting IdModel to 0 stores 0, but reading it returns -1, so zero and
            // negative ids read the same as unset.
            get { return (this.idModel > 0) ? this.idModel : -1; }
            set { this.idModel = value; }
        }

        [KeyProperty(false)]
        public int IdCustomer
        {
            get { return (this.idCustomer > 0) ? this.idCustomer : -1; }
            set { this.idCustomer = value; }
        }

        public string DescriptionModel
        {
            get { return this.descriptionModel; }
            set { this.descriptionModel = value; }
        }

        public string Customer
        {
            get { return this.customer; }
            set { this.customer = value; }
        }

        public int Frequency
        {
            // Unlike the ids, frequency is returned as stored, so a negative value passes through
            // unchanged.
            get { return this.frequency; }
            set { this.frequency = value; }
        }

        public string NumberModel
        {
            get { return this.numberModel; }
            set { this.numberModel = value; }
        }

        public string NumberCustomer
        {
            get { return this.numberCustomer; }
            set { this.numberCustomer = value; }
        }
        #endregion
    }
}
