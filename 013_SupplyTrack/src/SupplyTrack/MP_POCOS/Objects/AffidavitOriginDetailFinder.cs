/*
 * Holds filter values for affidavit origin detail lookups: six integer ids and a culture string,
 * each behind a plain read-write property with no validation.
 */
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Description: Affidavit Origin Detail finder
	/// </summary>
	public class AffidavitOriginDetailFinder
	{
		#region Protected Vars
		/// <summary>
		/// Every id starts at -1 and culture at empty, so any property the caller never sets keeps
		/// that value when the finder is passed on.
		/// </summary>
		protected int idAffidavitOriginDetail = -1;
		protected int idAffidavitOrigin = -1;
		protected int idInvoiceDetail = -1;
		protected int idPart = -1;
		protected int idFraccion = -1;
		protected int idSupplier = -1;
		protected string culture = string.Empty;

        /// <summary>
        /// Culture is stored as given; null is accepted and replaces the empty default.
        /// </summary>
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public int IdAffidavitOriginDetail
        {
            get { return idAffidavitOriginDetail; }
            set { idAffidavitOriginDetail = value; }
        }
        public int IdAffidavitOrigin
        {
            get { return idAffidavitOrigin; }
            set { idAffidavitOrigin = value; }
        }
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail; }
            set { idInvoiceDetail = value; }
        }
        public int IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }
        public int IdFraccion
        {
            get { return idFraccion; }
            set { idFraccion = value; }
        }
        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }
		#endregion
		//Constructor
		public AffidavitOriginDetailFinder()
		{}
	}
}
