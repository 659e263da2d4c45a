using System.Collections.Generic;
using System.Runtime.Serialization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary> 
    /// This runtime task triggers an event when a Sales Order is created. 
    /// </summary> 
    [DataContract(Name = "SalesOrderCreated", Namespace = "http://www.brimelor.net/SupplyTrack3.0")]
    public class SalesOrderCreated : BusinessEventRuntime
    {
        #region Events Fields
        
        /// <summary>
        /// Determines the Id Sales Order
        /// </summary>
        [DataMember(Name = "IdSalesOrder", IsRequired = false, Order = 0)]
        public int? IdSalesOrder;

        #endregion Events Fields
        #region Implementation of BusinessEventRuntime

        /// <summary>
        /// Gets the document identifier for the event.
        /// </summary>
        /// <returns>The document identifier for the event.</returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesOrder.HasValue)
            {
                return new DocumentIdentifier { IdSalesOrder = IdSalesOrder.Value };
            }
            else return null;
        }

        /// <summary>
        /// Fills the required replacement with values.
        /// </summary>
        /// <param name="replacements">The replacement values that need to be filled.</param>
        /// <param name="required">The replacements that are required.</param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            OrdenVentaBLL ordenVentabll = new OrdenVentaBLL(loginInfo);
            OrdenVenta orden = ordenVentabll.Select(this.IdSalesOrder.Value);            

            replacements.Set("#DocumentNumber#", orden.NumeroOrden);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(orden.IdOrden, orden.IdCompania));           
        }

        #endregion
    }
}
