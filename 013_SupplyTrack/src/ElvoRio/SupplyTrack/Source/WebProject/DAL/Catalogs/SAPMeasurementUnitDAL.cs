/*
 * Catalog DAL for SAPMeasurementUnit that adds one lookup returning a single record through the
 * SelectIdSAPMeasurementUnit statement.
 */
using SupplyTrack.Objects;
using Brimelor.Shared;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class SAPMeasurementUnitDAL : GenericCatalogDAL<SAPMeasurementUnit, int, SAPMeasurementUnitFinder>
    {
        public SAPMeasurementUnitDAL():base()
        {
            
        }

        public SAPMeasurementUnit SelectSAPMeasurementUnit(SAPMeasurementUnitFinder param)
        {
            // Falls back to the shared Mapper.Instance() when no mapper was assigned.
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<SAPMeasurementUnit>("SelectIdSAPMeasurementUnit", param);
        }


    }
}
