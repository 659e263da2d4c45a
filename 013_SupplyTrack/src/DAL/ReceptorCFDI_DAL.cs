/*
 * Works without GenericDAL: it inserts a ReceptorCFDI_OBJ through its own lazily created mapper
 * and returns the statement's result cast to Int32.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ReceptorCFDI_DAL
    {
        protected ISqlMapper mapper = null;

        public Int32 InsertReceptorCFDI_OBJ(ReceptorCFDI_OBJ rOBJ)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return (Int32)mapper.Insert("InsertReceptorCFDI_OBJ", rOBJ);
        }
    }
}
