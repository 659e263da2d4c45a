/*
 * Reads the ST_DataSeparatedType rows for one structure id through the iBATIS.NET mapped statement
 * SelectDataSeparatedType.
 */
using System.Collections.Generic;


using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class ST_DataSeparatedTypeDAL : GenericDAL<ST_DataSeparatedType, int, ST_DataSeparatedType>
    {
        public IList<ST_DataSeparatedType> SelectDataSeparatedType(int idStructure)
        {
            // Falls back to the process-wide Mapper.Instance() when no mapper was set, so an unset
            // mapper never causes a null reference here.
            if ( mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ST_DataSeparatedType>("SelectDataSeparatedType", idStructure);
        }
    }
}
