/*
 * Data access for TPS invoice detail rows; the constructor only names the iBATIS.NET statements
 * for the list select, single select, insert, update and physical delete.
 */
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;

    /// <summary>
    /// The generic arguments are fully qualified, so they resolve to SupplyTrack.Objects whatever
    /// the usings.
    /// </summary>
    public class TPSInvoiceDetailDAL : GenericDAL<SupplyTrack.Objects.TPSInvoiceDetail, int, SupplyTrack.Objects.TPSInvoiceDetailFinder>
    {
        #region Constructor
        public TPSInvoiceDetailDAL() : base()
        {
            selectString = "SelectTPSInvoiceDetail";
            selectObjectString = "SelectObjectTPSInvoiceDetail";
            insertString = "InsertObjectTPSInvoiceDetail";
            updateString = "UpdateObjectTPSInvoiceDetail";
            physicalDeleteString = "PhysicalDeleteObjectTPSInvoiceDetail";
        } 
        #endregion
    }
}
