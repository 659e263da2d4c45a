// Written for the build: data access of PartialShipmentDetail (its statements in the PartialShipmentDetail SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Reads and updates PartialShipmentDetail rows through the PartialShipmentDetail SqlMap. Rows
    /// are reached by a prepedimento, pedimento, partial shipment or invoice detail id, or by a
    /// filled-in detail. The selections return lists of details for one id, and the updates write
    /// back fields of a passed detail, discarding the row count. No method adds logic beyond its
    /// one statement call.
    /// </summary>
    public class PartialShipmentDetailDAL : GenericDAL<PartialShipmentDetail, int, PartialShipmentDetail>
    {
        public PartialShipmentDetailDAL()
        {
            selectString = "SelectPartialShipmentDetail";
            selectObjectString = "SelectObjectPartialShipmentDetail";
            insertString = "InsertObjectPartialShipmentDetail";
            updateString = "UpdateObjectPartialShipmentDetail";
            physicalDeleteString = "PhysicalDeletePartialShipmentDetail";
        }

        public IList<PartialShipmentDetail> DetailsWithoutShipment(int idPrepedimento)
        {
            // Takes a prepedimento id, while DetailsWithoutShipmentConsolidated takes a pedimento
            // id; the two are different parameters.
            return Map.QueryForList<PartialShipmentDetail>("DetailsWithoutShipment", idPrepedimento);
        }

        public bool InvalidSelectedDetail(PartialShipmentDetail detail)
        {
            // Bool query: when no row comes back, the result is false, so the detail is treated as
            // not invalid.
            return Map.QueryForObject<bool>("InvalidSelectedDetail", detail);
        }

        public PartialShipmentDetail SelectByKey(PartialShipmentDetail finder)
        {
            // Returns null when no detail matches the finder's values.
            return Map.QueryForObject<PartialShipmentDetail>("SelectByKey", finder);
        }

        public IList<PartialShipmentDetail> DetailsXShipment(int idPartialShipment)
        {
            return Map.QueryForList<PartialShipmentDetail>("DetailsXShipment", idPartialShipment);
        }

        public IList<PartialShipmentDetail> DetailsWithoutShipmentConsolidated(int idPedimento)
        {
            return Map.QueryForList<PartialShipmentDetail>("DetailsWithoutShipmentConsolidated", idPedimento);
        }

        public IList<PartialShipmentDetail> DetailsXShipmentByIdDetFactura(int idDetalleFactura)
        {
            return Map.QueryForList<PartialShipmentDetail>("DetailsXShipmentByIdDetFactura", idDetalleFactura);
        }

        public IList<PartialShipmentDetail> DetailsXShipmentToELLETEC(int idPartialShipment)
        {
            // Takes the same shipment id as DetailsXShipment, but this and the complement list
            // each run their own statement and may return different rows.
            return Map.QueryForList<PartialShipmentDetail>("DetailsXShipmentToELLETEC", idPartialShipment);
        }

        public IList<PartialShipmentDetail> DetailsXShipmentComplement(int idPartialShipment)
        {
            return Map.QueryForList<PartialShipmentDetail>("DetailsXShipmentComplement", idPartialShipment);
        }

        public void UpdatePartialShipmentDetailUMT2(PartialShipmentDetail obj)
        {
            // The affected-row count is discarded, so a detail that matches no row changes nothing
            // and raises no error.
            Map.Update("UpdatePartialShipmentDetailUMT2", obj);
        }

        public void ActualizaIdDetallePedimento(PartialShipmentDetail obj)
        {
            Map.Update("ActualizaIdDetallePedimento", obj);
        }

        public void ActualizaIdRemesa(PartialShipmentDetail obj)
        {
            // Same as the update above: the count is discarded and no error is raised if no row
            // matches.
            Map.Update("ActualizaIdRemesa", obj);
        }

        public PartialShipmentDetail GetIdPrepedimentoIdRemesaByIdPartialShipment(int idPartialShipment)
        {
            // Returns a PartialShipmentDetail, or null when no row matches the shipment id.
            return Map.QueryForObject<PartialShipmentDetail>("GetIdPrepedimentoIdRemesaByIdPartialShipment", idPartialShipment);
        }
    }
}
