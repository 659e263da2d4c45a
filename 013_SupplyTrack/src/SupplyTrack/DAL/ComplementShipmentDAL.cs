/*
 * Persists ComplementShipment records through the generic DAL by mapping its five operations to
 * named statements. It also adds a lookup that fetches one complement by shipment id.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ComplementShipmentDAL : GenericDAL<ComplementShipment, int, ComplementShipment>
    {
        public ComplementShipmentDAL()
            : base()
        {
            selectString = "SelectComplementShipment";
            selectObjectString = "SelectComplementShipmentById";
            insertString = "InsertComplementShipment";
            updateString = "UpdateComplementShipment";
            physicalDeleteString = "DeleteComplementShipment";
        }

        public ComplementShipment SelectByIdShipment(int IdPartialShipment)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // The id goes to the statement unchanged, and an empty result yields null.
            return mapper.QueryForObject<ComplementShipment>("SelectByIdShipment", IdPartialShipment);
        }
    }
}
