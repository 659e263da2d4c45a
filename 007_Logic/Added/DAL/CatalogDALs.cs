// Written for the build: the data access classes of Groups, PedimentoType and CatErrorMessages that their BLLs use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The constructor sets the statement names of the generic select, object select, insert,
    /// update and physical delete. The two extra lookups run their own mapped statements with the
    /// finder as parameter.
    /// </summary>
    public class GroupsDAL : GenericDAL<Groups, int, GroupsFinder>
    {
        public GroupsDAL()
        {
            selectString = "SelectGroups";
            selectObjectString = "SelectObjectGroups";
            insertString = "InsertGroups";
            updateString = "UpdateGroups";
            physicalDeleteString = "DeleteGroups";
        }

        public IList<Groups> SelectGroupsByCode(GroupsFinder finder)
        {
            // QueryForList gives an empty list when no row matches the finder.
            return Map.QueryForList<Groups>("SelectGroupsByCode", finder);
        }

        public IList<Groups> SelectGroupsByCodeAndId(GroupsFinder finder)
        {
            return Map.QueryForList<Groups>("SelectGroupsByCodeAndId", finder);
        }
    }

    /// <summary>
    /// Only the two select statement names are set, and PedimentoType serves as its own finder.
    /// </summary>
    public class PedimentoTypeDAL : GenericDAL<PedimentoType, int, PedimentoType>
    {
        public PedimentoTypeDAL()
        {
            selectString = "SelectPedimentoType";
            selectObjectString = "SelectObjectPedimentoType";
        }

        public IList<PedimentoType> SelectByOperationType(PedimentoType param)
        {
            return Map.QueryForList<PedimentoType>("SelectPedimentoTypeByOperationType", param);
        }

        public PedimentoType SelectPedimentoTypeById(PedimentoType param)
        {
            // param carries the id; QueryForObject gives null when no row matches.
            return Map.QueryForObject<PedimentoType>("SelectPedimentoTypeById", param);
        }
    }

    public class CatErrorMessagesDAL : GenericDAL<CatErrorMessages, int, CatErrorMessages>
    {
        /// <summary>
        /// Error messages get select, insert and update statement names, but no delete.
        /// </summary>
        public CatErrorMessagesDAL()
        {
            selectString = "SelectCatErrorMessages";
            insertString = "InsertCatErrorMessages";
            updateString = "UpdateCatErrorMessages";
        }

        public CatErrorMessages SelectErrorMessageByCode(CatErrorMessages param)
        {
            // Looks up one message by the code set on param; null when none matches.
            return Map.QueryForObject<CatErrorMessages>("SelectErrorMessageByCode", param);
        }

        public CatErrorMessages SelectCatErrorMessagesById(CatErrorMessages param)
        {
            return Map.QueryForObject<CatErrorMessages>("SelectCatErrorMessagesById", param);
        }
    }
}
