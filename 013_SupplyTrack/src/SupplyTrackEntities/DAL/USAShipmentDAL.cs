/*
 * Data access for USA shipments through iBATIS.NET mapped statements. The constructor names the
 * generic statements; each of the two extra methods calls its own named statement directly, first
 * creating the inherited mapper with Mapper.Instance() when it is still null.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class USAShipmentDAL : GenericDAL<USAShipment, int, USAShipment>
    {
        #region Methods
        public USAShipmentDAL()
        {
            selectString = "SelectUSAShipment";
            selectObjectString = "SelectObjectUSAShipment";
            insertString = "InsertObjectUSAShipment";
            updateString = "UpdateObjectUSAShipment";
            physicalDeleteString = "PhysicalDeleteObjectUSAShipment";
        }
        /// <summary>
        /// The parameter is passed as the only argument of the SelectUSAShipmentByIdShipment
        /// statement.
        /// </summary>
        public USAShipment SelectUSAShipmentByIdShipment(int IdPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<USAShipment>("SelectUSAShipmentByIdShipment", IdPartialShipment);
        }

        public void UpdateUSAShipment(USAShipment objUSAShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // This uses the UpdateUSAShipment statement, not the UpdateObjectUSAShipment name set
            // for the generic update.
            mapper.Update("UpdateUSAShipment", objUSAShipment);
        }
        #endregion

    }
}
