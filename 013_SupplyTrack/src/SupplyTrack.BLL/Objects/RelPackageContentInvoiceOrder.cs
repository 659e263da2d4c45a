/*
 * Holds the ids of one relation row that the SupplyTrackTable attribute binds to a table. Four ids
 * are marked KeyProperty(false) and IdCargoRelease has no attribute. Every backing field starts at
 * -1, which stands for an id that has not been set.
 */
using System;
namespace SupplyTrack.Objects
{
	/// <summary>
    /// Clase para tratar los atributos de la tabla ST_RelPackageContentInvoiceOrder
	/// </summary>
	[Serializable]
    [SupplyTrackTable("ST_RelPackageContentInvoiceOrder")]
	public class RelPackageContentInvoiceOrder : Generic
	{
        //Mapping database attribute
        protected int idPackageContent = -1;
        [KeyProperty(false)]
        public int IdPackageContent
        {
            // The getter folds any value of zero or below to -1 while the field keeps what was
            // stored, so a stored 0 or -5 both read back as -1. IdInvoice and IdOrder follow the
            // same rule.
            get { return idPackageContent > 0 ? idPackageContent : -1; }
            set { idPackageContent = value; }
        }

        //Mapping database attribute
        protected int idInvoice = -1;
        [KeyProperty(false)]
        public int IdInvoice
        {
            get { return idInvoice > 0 ? idInvoice : -1; }
            set { idInvoice = value; }
        }

        //Mapping database attribute
        protected int idOrder = -1;
        [KeyProperty(false)]
        public int IdOrder
        {
            get { return idOrder > 0 ? idOrder : -1; }
            set { idOrder = value; }
        }

        protected int idRelease = -1;
        [KeyProperty(false)]
        public int IdRelease
        {
            // Unlike the three ids above, this getter returns the stored value unchanged, so a
            // stored 0 reads back as 0.
            get { return idRelease; }
            set { idRelease = value; }
        }

        /// <summary>
        /// This id is the only one without a KeyProperty attribute, and it also returns its value
        /// unchanged.
        /// </summary>
        protected int idCargoRelease = -1;

        public int IdCargoRelease
        {
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }        
	}
}
