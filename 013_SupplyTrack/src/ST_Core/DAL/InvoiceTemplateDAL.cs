/*
 * Sets up data access for invoice templates. The constructor names five statements for the
 * inherited GenericDAL fields, and one method checks whether a template exists.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class InvoiceTemplateDAL : GenericDAL<InvoiceTemplate, int, InvoiceTemplate>
    {
        #region Implementacion
        public InvoiceTemplateDAL()
            : base()
        {
            selectString = "SelectInvoiceTemplate";
            selectObjectString = "SelectObjectInvoiceTemplate";
            insertString = "InsertInvoiceTemplate";
            updateString = "UpdateInvoiceTemplate";
            physicalDeleteString = "DeleteInvoiceTemplate";
        }

        /// <summary>
        /// The statement's single result is mapped to bool.
        /// </summary>
        public bool ExistInvoiceTemplate(InvoiceTemplate objInvoiceTemplate)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistInvoiceTemplate", objInvoiceTemplate);
        }

        #endregion
    }
}
