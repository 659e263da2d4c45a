/*
 * Data access for Transportista records. The constructor names the IBatisNet mapped statements
 * that the generic base class runs for select, insert, update and logical delete. SelectCarrierWS
 * adds one more query that returns carriers as ObjectWS items.
 */
#region

using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Repository for Transportista
    /// </summary>
    public class TransportistaDAL : GenericDAL<Transportista, int, EntidadFinder>

    {
        public TransportistaDAL()
        {
            selectString = "SelectTransportista";
            selectObjectString = "SelectObjectTransportista";
            insertString = "InsertObjectTransportista";
            updateString = "UpdateObjectTransportista";
            logicalDeleteString = "LogicalDeleteObjectTransportista";
        }

        public IList<ObjectWS> SelectCarrierWS(EntidadFinder Finder)
        {
            // Gets the shared mapper instance only while the inherited mapper field is still null,
            // so this query works even if no base-class operation has set it yet.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectCarrierWS", Finder);
        }
    }
}
