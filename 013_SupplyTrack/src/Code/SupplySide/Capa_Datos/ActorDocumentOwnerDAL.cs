/*
 * Runs one iBATIS.NET mapped statement to fetch a single ActorDocumentOwner. The constructor
 * stores the statement name, and selectActorDocumentOwner runs it with the passed object as the
 * query parameter. The shared mapper is fetched on first call and kept in the inherited field.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using SupplyTrack.Exceptions.DataBaseException;
using SupplyTrack.Exceptions.DataBaseException.DALException;
using SupplyTrack.Exceptions.DataBaseException.DALException.DALSelectException;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ActorDocumentOwnerDAL : GenericDAL<ActorDocumentOwner, int, ActorDocumentOwner>
    {
        public ActorDocumentOwnerDAL()
        {
            selectObjectString = "selectActorDocumentOwner";
        }
        public ActorDocumentOwner selectActorDocumentOwner(ActorDocumentOwner Param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ActorDocumentOwner>(selectObjectString, Param);
        }
    }
}
