/*
 * Handles tracking numbers tied to a pedimento. The constructor names the insert, delete and
 * update statements, and two selects look rows up by IdPrepedimento or by id.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class TrackingNumberXPedimentoDAL : GenericDAL<TrackingNumberXPedimento, int, TrackingNumberXPedimento>
    {
        public TrackingNumberXPedimentoDAL() : base()
        {
            insertString = "InsertTrackingNumberxPedimento";
            physicalDeleteString = "DeleteTrackingNumber";
            updateString = "UpdateTrackingNumber";
        }

        public IList<TrackingNumberXPedimento> SelectTrackingNumberXIdPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // selectString is an instance field, so writing it here changes it for any later code
            // on this object that reads it. Each select method overwrites it with its own
            // statement name.
            selectString = "SelectTrackingNumberXIdPrepedimento";
            return mapper.QueryForList<TrackingNumberXPedimento>(selectString,IdPrepedimento);
        }

        public TrackingNumberXPedimento SelectTrackingNumberXId(int Id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            selectString = "SelectTrackingNumberXId";
            // Returns one row for the given id.
            return mapper.QueryForObject<TrackingNumberXPedimento>(selectString, Id);
        }   
    }
}
