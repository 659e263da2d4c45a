/*
 * Data access for ITNProcess records on GenericDAL, with ITNProcess as both entity and search
 * type. The constructor registers insert, update, select, select-by-id and physical-delete
 * statement ids for the base class. The extra methods get the mapper lazily and run named
 * statements keyed by a partial shipment id or a pedimento or pedimento-detail id. Two of them
 * return a single boolean result.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ITNProcessDAL : GenericDAL<ITNProcess, int, ITNProcess>
    {
        public ITNProcessDAL()
        {
            insertString = "InsertITNProcess";
            updateString = "UpdateITNProcess";
            selectString = "SelectITNProcessObject";
            selectObjectString = "SelectITNProcessById";
            physicalDeleteObjectString = "physicalITNProcessShipment";
        }
        public void DeleteITNByIdPartialShipment(Int32 IdPartialShipment)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Removes every ITN row that the statement matches for this partial shipment id, not
            // one row by its own key.
            this.mapper.Delete("DeleteITNByIdPartialShipment",IdPartialShipment);
        }

        public bool IsPedimentoRelatedToAShipmentWithITN(Int32 IdPrepedimento)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<bool>("IsPedimentoRelatedToAShipmentWithITN", IdPrepedimento);
        }

        public bool IsDetallePedimentoRelatedToAShipmentWithITN(Int32 IdDetallePrepedimento)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<bool>("IsDetallePedimentoRelatedToAShipmentWithITN", IdDetallePrepedimento);
        }
    }
}
