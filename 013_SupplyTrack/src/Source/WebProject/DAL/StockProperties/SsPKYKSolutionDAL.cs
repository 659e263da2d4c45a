/*
 * DAL for SsPKYKSolution whose select, insert and update go through statement names set once in
 * the constructor, while delete and cost update use fixed statement names.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class SsPKYKSolutionDAL : GenericDAL<SsPKYKSolution, int, SsPKYKSolutionFinder>
    {
        public SsPKYKSolutionDAL() : base()
        {
            // These names are also read by SelectSsPKYKSolution, InsertSsPKYKSolution and
            // UpdateSsPKYKSolution below, so renaming a statement here changes those methods too.
            this.selectString = "selectSSPKYKSolution";
            this.insertString = "InsertSsPKYKSolution";
            this.updateString = "UpdateSsPKYKSolution";
        }

        public IList<SsPKYKSolution> SelectSsPKYKSolution(SsPKYKSolutionFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<SsPKYKSolution>(this.selectString, Finder);
        }

        public int InsertSsPKYKSolution(SsPKYKSolution Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Insert returns an object; the unboxing cast succeeds only if the statement's
            // generated key is a boxed int.
            return (int)mapper.Insert(insertString, Param);
        }

        public void DeleteSsPKYKSolution(SsPKYKSolutionFinder Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Takes a finder rather than an entity, so the rows removed are whatever the statement
            // matches on its fields.
            mapper.Delete("deleteSsPKYKSolution", Param);
        }

        public void UpdateSsPKYKSolution(SsPKYKSolution Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update(this.updateString, Param);
        }

        public void UpdateSsPKYKSolutionCost(SsPKYKSolution Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("UpdateSsPKYKSolutionCost", Param);
        }
    }
}
