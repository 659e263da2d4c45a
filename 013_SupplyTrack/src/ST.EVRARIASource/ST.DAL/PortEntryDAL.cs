using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Holds CRUD and Methods to interact with the PortEntry
    /// </summary>
    public class PortEntryDAL : GenericDAL<PortEntry, int, PortEntry>
    {
        public PortEntryDAL()
        {
            insertString = "InsertPortEntry";
            updateString = "UpdatePortEntry";
        }

        /// <summary>
        /// Returns the PortEntry with the IdPortEntry
        /// </summary>
        /// <param name="IdPortEntry">Id of the PortEntry that is going to be searched</param>
        /// <returns>PortEntry</returns>
        public PortEntry SelectPortEntryById(int IdPortEntry)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<PortEntry>("SelectPortEntryById", IdPortEntry);
        }

        /// <summary>
        /// Returns the PortEntries filtered by the receipt location
        /// </summary>
        /// <param name="PortEntry">PortEntry with the data to filter</param>
        /// <returns>List of PortEntry</returns>
        public IList<PortEntry> SelectPortEntryByIdReceiptLocation(PortEntry PortEntry)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<PortEntry>)mapper.QueryForList<PortEntry>("SelectPortEntryByIdReceiptLocation", PortEntry);
        }

        /// <summary>
        /// Returns the PortEntries filtered by number
        /// </summary>
        /// <param name="objParam">PortEntry with the number to filter</param>
        /// <returns>List of PortEntry</returns>
        public IList<PortEntry> SelectPortEntryByNumber(PortEntry objParam)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<PortEntry>)mapper.QueryForList<PortEntry>("SelectPortEntryByNumber", objParam);
        }

        /// <summary>
        /// Checks whether a PortEntry exists by its unique key
        /// </summary>
        /// <param name="objParam">PortEntry with the data to check</param>
        /// <returns>true if it exists</returns>
        public bool ExistsPortEntryNumberByUniqueKey(PortEntry objParam)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistsPortEntryNumberByUniqueKey", objParam);
        }

        /// <summary>
        /// Returns the values to autocomplete a traffic or entry number
        /// </summary>
        /// <param name="value">Value to autocomplete</param>
        /// <returns>List of ObjectWS</returns>
        public IList<ObjectWS> SelectEntradaAutocompleteTrafico(string value)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<ObjectWS>)mapper.QueryForList<ObjectWS>("SelectEntradaAutocompleteTrafico", value);
        }

        /// <summary>
        /// Returns the PortEntry that holds the given PortEntryDetail
        /// </summary>
        /// <param name="IdPortEntryDetail">Id of the PortEntryDetail</param>
        /// <returns>PortEntry</returns>
        public PortEntry SelectPortEntryByIdPortEntryDetail(int IdPortEntryDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<PortEntry>("SelectPortEntryByIdPortEntryDetail", IdPortEntryDetail);
        }

        /// <summary>
        /// Returns the PortEntries of a Cargo Order
        /// </summary>
        /// <param name="IdCargoOrder">Id Cargo Order</param>
        /// <returns>List of PortEntry</returns>
        public IList<PortEntry> SelectPortEntryByIdCargoOrder(int IdCargoOrder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<PortEntry>)mapper.QueryForList<PortEntry>("SelectPortEntryByIdCargoOrder", IdCargoOrder);
        }

        /// <summary>
        /// Checks whether a PortEntry exists for the given shipment traffic
        /// </summary>
        /// <param name="objParam">Id of the shipment traffic</param>
        /// <returns>Result of the check</returns>
        public int ExistsPortEntryByShipmentTrafico(int objParam)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("ExistsPortEntryByShipmentTrafico", objParam);
        }

        /// <summary>
        /// Returns the number of details of a shipment traffic
        /// </summary>
        /// <param name="IdShipmentTrafico">Id of the shipment traffic</param>
        /// <returns>Number of details</returns>
        public int SelectNumDetallesByIdShipmentTrafico(int IdShipmentTrafico)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectNumDetallesByIdShipmentTrafico", IdShipmentTrafico);
        }

        /// <summary>
        /// Returns the PortEntry of a shipment traffic
        /// </summary>
        /// <param name="IdShipmentTrafico">Id of the shipment traffic</param>
        /// <returns>PortEntry</returns>
        public PortEntry SelectPortEntrybyIdShipmentTrafico(int IdShipmentTrafico)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<PortEntry>("SelectPortEntrybyIdShipmentTrafico", IdShipmentTrafico);
        }
    }
}
