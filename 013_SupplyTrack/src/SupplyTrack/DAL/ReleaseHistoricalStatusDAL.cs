using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Utils;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Acceso a datos para la tabla de historial de estatus de Liberación
    /// Access to data for Release historical status table
    /// </summary>
    public class ReleaseHistoricalStatusDAL : GenericDAL<ReleaseHistoricalStatus, int, RelFinder>
    {

        /// <summary>
        /// Constructor para la clase
        /// Constructor for class
        /// </summary>
        public ReleaseHistoricalStatusDAL() :
            base()
        {
            selectString = "SelectReleaseHistoricalStatus";
            insertString = "InsertObjectReleaseHistoricalStatus";
            physicalDeleteObjectString = "PhysicalDeleteObjectReleaseHistoricalStatus";
        }

        public virtual IList<ReleaseHistoricalStatus> SelectReleaseHistoricalStatusByStatus(ReleaseHistoricalStatus param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ReleaseHistoricalStatus> list = mapper.QueryForList<ReleaseHistoricalStatus>("SelectReleaseHistoricalStatusByStatus", param);


            return list;
        }
    }
}
