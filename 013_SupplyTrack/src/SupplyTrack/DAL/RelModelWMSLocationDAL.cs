using IBatisNet.DataMapper;
using IBatisNet.Common;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase para la capa de acceso a datos de la clase RelModelWMSLocation
    /// </summary>
    public class RelModelWMSLocationDAL : GenericDAL<RelModelWMSLocation, int, RelFinder>
    {
        /// <summary>
        /// Constructor para la capa de acceso a datos de la clase RelModelWMSLocation
        /// </summary>
        public RelModelWMSLocationDAL()
        {
            this.insertString = "InsertObjectRelModelWMSLocation";
            this.physicalDeleteObjectString = "PhysicalDeleteObjectRelModelWMSLocation";
            this.selectString = "SelectRelModelWMSLocation";
        }
    }
}
