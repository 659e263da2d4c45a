/*
 * Holds one link row between a service invoice detail and a reception detail, with the reception
 * id and a cumulative quantity. The two detail ids carry the key attribute with false, and every
 * id getter reports -1 for any stored value of zero or below.
 */
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    [SupplyTrackTableAttribute("ST_RelServiceInvoiceDetailReceptionDetail")]
    public class RelServiceInvoiceDetailReceptionDetail: Generic 
    {
        #region Propiedades
        public int IdReception
        {
            // A reception id of 0 or a negative value reads back as -1, so -1 is the one "not set"
            // value callers can test for.
            get { return idReception > 0 ? idReception : -1; }
            set { idReception = value; }
        }

        [KeyPropertyAttribute(false)]
        public int IdServiceInvoiceDetail
        {
            get { return idServiceInvoiceDetail > 0 ? idServiceInvoiceDetail : -1; }
            set { idServiceInvoiceDetail = value; }
        }

        [KeyPropertyAttribute(false)]
        public int IdReceptionDetail
        {
            get { return idReceptionDetail > 0 ? idReceptionDetail : -1; }
            set { idReceptionDetail = value; }
        }

        public decimal QuantityCUM
        {
            get { return quantityCUM; }
            set { quantityCUM = value; }
        }
        #endregion

        #region Campos
        protected int idServiceInvoiceDetail = -1;
        protected int idReceptionDetail = -1;
        protected decimal quantityCUM = 0.0M; 
        protected int idReception = -1;
        #endregion

        #region Constructores
        public RelServiceInvoiceDetailReceptionDetail()
        {
        }

        #endregion

    }
}
