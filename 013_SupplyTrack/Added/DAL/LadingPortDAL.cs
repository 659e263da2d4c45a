// Written for the build: data access of LadingPort (its statements in the LadingPort SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class LadingPortDAL : GenericDAL<LadingPort, int, LadingPort>
    {
        public LadingPortDAL()
        {
            selectString = "SelectLadingPort";
            selectObjectString = "SelectObjectLadingPort";
            insertString = "InsertObjectLadingPort";
            updateString = "UpdateObjectLadingPort";
            physicalDeleteString = "PhysicalDeleteLadingPort";
        }

        public IList<LadingPort> SelectLadingPort()
        {
            return Map.QueryForList<LadingPort>("SelectLadingPort", null);
        }

        public int SelectLadingPortById(int idPortLading)
        {
            return Map.QueryForObject<int>("SelectLadingPortById", idPortLading);
        }
    }
}
