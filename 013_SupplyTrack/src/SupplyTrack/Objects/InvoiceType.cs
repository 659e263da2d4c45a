/*
 * Extends CodeDesc with an integer invoice type identifier whose backing field starts at -1 until
 * a value is set.
 */
using Brimelor.Shared.ORM;

namespace SupplyTrack.Objects
{
    public class InvoiceType : CodeDesc
    {
        #region Atributes
        /// <summary>
        /// Identificador del invoiceType
        /// </summary>
        public int IdInvoiceType
        {
            get { return idInvoiceType; }
            set { idInvoiceType = value; }
        }
        protected int idInvoiceType = -1;
        #endregion
    }
}
