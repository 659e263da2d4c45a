/*
 * Runs named iBATIS statements for Coberturas, using a Coberturas object as both parameter and
 * finder type. Each method falls back to Mapper.Instance() when no mapper is assigned. The four
 * selects read a list and return its first element, or null when it is empty. The two updates
 * return nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CoberturasDAL : GenericDAL<Coberturas, Int32, Coberturas>
    {
        public CoberturasDAL() : base()
        {
            insertString = "InsertObjectCoberturas";
        }
        public Coberturas SelectAllYMSItemsBySupplier(Coberturas param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<Coberturas> response = mapper.QueryForList<Coberturas>("SelectAllPartsYMSXSupplier", param);
            // Only the first row is kept: if three rows come back, rows 2 and 3 are dropped, and
            // if none come back the caller gets null and must check for it.
            return (response.Count > 0) ? (response[0] as Coberturas) : null;
        }
        public Coberturas SelectAllRejectedPL(Coberturas param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<Coberturas> response = mapper.QueryForList<Coberturas>("SelectRejectedPartsPL", param);
            return (response.Count > 0) ? (response[0] as Coberturas) : null;
        }
        public Coberturas SelectAllRejectedWMS(Coberturas param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<Coberturas> response = mapper.QueryForList<Coberturas>("SelectRejectedPartsWMS", param);
            return (response.Count > 0) ? (response[0] as Coberturas) : null;
        }
        public Coberturas SelectUpcomingShipment(Coberturas param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<Coberturas> response = mapper.QueryForList<Coberturas>("SelectUpcomingShipment", param);
            return (response.Count > 0) ? (response[0] as Coberturas) : null;
        }
        public void UpdateRejectedWMS(Coberturas param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Any row count that Update reports is discarded.
            mapper.Update("UpdateRejectedWMS", param);
        }
        public void UpdateRejectedLP(Coberturas param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateRejectedLP", param);
        }
    }
}
