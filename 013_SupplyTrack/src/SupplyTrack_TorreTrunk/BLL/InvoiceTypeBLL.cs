/*
 * Business-layer wrapper for invoice types that passes each query straight to a new InvoiceTypeDAL
 * and returns its result unchanged; the generic operations are inherited from GenericBLL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Resources;


namespace SupplyTrack.BLL
{
    public class InvoiceTypeBLL : GenericBLL<InvoiceType, InvoiceTypeDAL, int, InvoiceType>
    {
        public InvoiceTypeBLL(LoginInfo loginInfo) : base(loginInfo) 
        {
            
        }
        public IList<InvoiceType> SelectInvoiceType(InvoiceType param)
        {
            InvoiceTypeDAL objInvoiceTypeDAL = new InvoiceTypeDAL();
            IList<InvoiceType> list = objInvoiceTypeDAL.SelectInvoiceType(param);
            return list;
        }
        /// <summary>
        /// Returns the string the DAL yields for the given identifier; no lookup or check is done
        /// at this layer.
        /// </summary>
        public string SelectInvoiceTypeById(int IdInvoiceType)
        {
            InvoiceTypeDAL objInvoiceTypeDAL = new InvoiceTypeDAL();
            string InvoiceType = objInvoiceTypeDAL.SelectInvoiceTypeById(IdInvoiceType);
            return InvoiceType;
        }
    }//fin de la clase InvoiceTypeBLL
}
