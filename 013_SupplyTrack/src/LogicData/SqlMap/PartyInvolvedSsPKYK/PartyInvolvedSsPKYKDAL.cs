/*
 * Data access for parties involved in a case, split into two parallel sets, process and solution.
 * Each set has two selects, an insert, a single delete and a delete-all, and there is one more
 * lookup of all parties by case. Each method runs one named iBATIS.NET statement with a
 * PartyInvolvedSsPKYK as filter or row, after setting mapper from Mapper.Instance() when it is
 * null. The insert and delete methods return nothing, so the caller gets no id or row count.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PartyInvolvedSsPKYKDAL
    : GenericDAL<PartyInvolvedSsPKYK, int, PartyInvolvedSsPKYK>
    {
        public PartyInvolvedSsPKYKDAL()
        {
            // SelectPartyInvolvedProcess and InsertPartyInvolvedProcess also run these two
            // statements. Changing the names here changes those methods as well as the base
            // class's use of them.
            selectString = "SelectPartyInvolvedProcess";
            insertString = "InsertPartyInvolvedProcess";
        }

        public IList<PartyInvolvedSsPKYK> SelectPartyInvolvedProcess(PartyInvolvedSsPKYK Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PartyInvolvedSsPKYK>(selectString, Finder);
        }

        public IList<PartyInvolvedSsPKYK> SelectLoginPartyInvolvedProcess(PartyInvolvedSsPKYK Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PartyInvolvedSsPKYK>("SelectLoginPartyInvolvedProcess", Finder);
        }

        public void InsertPartyInvolvedProcess(PartyInvolvedSsPKYK Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert(insertString, Param);
        }

        public void DeletePartyInvolvedProcess(PartyInvolvedSsPKYK Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeletePartyInvolvedProcess", Param);
        }

        /// <summary>
        /// Uses its own statement, separate from DeletePartyInvolvedProcess. Which rows it removes
        /// depends on the Param fields that statement reads.
        /// </summary>
        public void DeleteAllPartyInvolvedProcess(PartyInvolvedSsPKYK Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteAllPartyInvolvedProcess", Param);
        }

        public IList<PartyInvolvedSsPKYK> SelectPartyInvolvedSolution(PartyInvolvedSsPKYK Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PartyInvolvedSsPKYK>("SelectPartyInvolvedSolution", Finder);
        }

        public IList<PartyInvolvedSsPKYK> SelectLoginPartyInvolvedSolution(PartyInvolvedSsPKYK Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PartyInvolvedSsPKYK>("SelectLoginPartyInvolvedSolution", Finder);
        }

        /// <summary>
        /// Unlike the process insert, the solution insert names its statement directly instead of
        /// using insertString.
        /// </summary>
        public void InsertPartyInvolvedSolution(PartyInvolvedSsPKYK Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertPartyInvolvedSolution", Param);
        }

        public void DeletePartyInvolvedSolution(PartyInvolvedSsPKYK Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeletePartyInvolvedSolution", Param);
        }

        public void DeleteAllPartyInvolvedSolution(PartyInvolvedSsPKYK Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteAllPartyInvolvedSolution", Param);
        }
        public IList<PartyInvolvedSsPKYK> SelectPartyInvolvedAllByIdCase(PartyInvolvedSsPKYK Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PartyInvolvedSsPKYK>("SelectPartyInvolvedAllByIdCaseex", Finder);
        }
    }
}
