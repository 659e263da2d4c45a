/*
 * Data access for Waste through iBATIS.NET. It covers list queries and a web-service-shaped query,
 * lookups by display name and by code, inserts of the main row and its language row, and reading
 * or inserting the waste–solution relation. Every method fills the inherited mapper from
 * Mapper.Instance() when it is null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

/// <summary>
/// Summary description for WasteDAL
/// </summary>
/// 
namespace SupplyTrack.DAL
{
    public class WasteDAL : GenericDAL<Waste, int, Waste>
    {
        public WasteDAL()
        {
            selectString = "SelectWaste";
        }


        public IList<Waste> SelectWaste(Waste Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Runs whatever statement selectString holds, which the constructor sets, so changing
            // that field changes this query.
            return mapper.QueryForList<Waste>(selectString, Finder);
        }

        public IList<SupplyTrack.Objects.ObjectWS> SelectWasteWS(Waste Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Takes the same Waste finder, but maps each row to ObjectWS rather than Waste.
            return mapper.QueryForList<ObjectWS>("SelectWasteWS", Finder);
        }

        public Int32 InsertWaste(Waste Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Insert returns the key the statement reports, typed as object. The cast expects a
            // boxed Int32 and throws on any other value, including null.
            Int32 id = (Int32)mapper.Insert("InsertWaste", Param);
            return id;
        }

        public void InsertWasteLng(Waste Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertWasteLng", Param);
        }

        public Waste SelectWasteByDisplayName(Waste Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Uses Waste as both finder and result; only the fields the statement reads from the
            // finder matter.
            return mapper.QueryForObject<Waste>("SelectWasteByDisplayName", Finder);
        }

        public Waste SelectWasteByCode(Waste Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Waste>("SelectWasteByCode", Param);
        }

        public SupplyTrack.Objects.Waste SelectWasteRelationCaseSolution(SupplyTrack.Objects.Waste Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.Waste>("SelectWasteRelationCaseSolution", Param);
        }

        public void InsertRelationWasteSolution(SupplyTrack.Objects.Waste Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertRelationWasteSolution", Param);
        }
    }
}
