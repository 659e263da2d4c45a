// Written for the build: data access of DestructionDetail (its statements in the DestructionDetail SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DestructionDetailDAL : GenericDAL<DestructionDetail, int, DestructionDetail>
    {
        public DestructionDetailDAL()
        {
            selectString = "SelectDestructionDetail";
            selectObjectString = "SelectObjectDestructionDetail";
            insertString = "InsertObjectDestructionDetail";
            updateString = "UpdateObjectDestructionDetail";
            physicalDeleteString = "PhysicalDeleteDestructionDetail";
        }
    }
}
