// Written for the build: FacturaVentaBLL.SelectLatest, called by src/WebSupplyTrack/web/Forms/Pag_UpdatePaymentDate.aspx.cs
// ("recientes" search): the DAL's SelectLatest map statement, like GlosaFileBLL.GetLatest.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL
    {
        /// <summary>The latest sale invoices that match the finder.</summary>
        public IList<FacturaVenta> SelectLatest(FacturaFinder finder)
        {
            FacturaVentaDAL dal = new FacturaVentaDAL();
            dal.Map = mapper;
            return dal.SelectLatest(finder);
        }
    }
}
