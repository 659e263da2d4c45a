/*
 * Data access for pickup requests. The constructor sets five inherited statement names, including
 * a physical delete by cargo release. The other methods each run one named iBATIS.NET statement:
 * search, control, event, repeat and web-service lookups, inserts of requests and details, and
 * updates of special instructions and the sent state. Every method sets mapper from
 * Mapper.Instance() when it is null.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PickupRequestDAL.
    /// </summary>
    public class PickupRequestDAL : GenericDAL<PickupRequest, int, PickupRequestFinder>
    {
        public PickupRequestDAL()
        {
            selectObjectString = "SelectObjectPickupRequest";
            selectString = "SelectPickupRequest";
            insertString = "InsertObjectPickupRequest";
            updateString = "UpdateObjectPickupRequest";
            physicalDeleteString = "deletePickupRequestByCargoRelease";
        }

        public IList<PickupRequest> SearchPickupRequest(PickupRequestFinder param)
        {
            string sentence = "SearchPickupRequest";
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PickupRequest>(sentence, param);
        }
        public IList<PickupRequest> SelectCtrlPickupRequest(PickupRequestFinder param)
        {
            string sentence = "SelectCtrlPickupRequest";
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PickupRequest>(sentence, param);
        }

        public PickupRequest SelectPickupRequestbyEvent(PickupRequest param)
        {
            string sentence = "SelectPickupRequestbyTypeEvent";
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<PickupRequest>(sentence, param);
        }

        public PickupRequest InsertPickupRequest(PickupRequest param)
        {
            PickupRequest ReturnInsert = new PickupRequest();
            string sentence = "InsertPickupRequest";

            if (mapper == null) mapper = Mapper.Instance();
            // The key from mapper.Insert is turned into text with ToString and then read by
            // int.Parse, so any boxed whole number works: a boxed decimal 42 becomes 42. A null
            // key, or text that is not an integer, throws. The method returns a new object, not
            // param, and only its IdPickupRequest is set.
            ReturnInsert.IdPickupRequest = int.Parse(mapper.Insert(sentence, param).ToString());
            return ReturnInsert;
        }
        public void InsertPickupRequestDetail(PickupRequest param)
        {
            string sentence = "InsertPickupRequestDetail";
            if (mapper == null) mapper = Mapper.Instance();
            // Any key the insert returns is discarded.
            mapper.Insert(sentence, param);
        }
        public IList<PickupRequest> SelectPickupRequest(PickupRequest param)
        {
            string sentence = "SelectPickupRequestAll";
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PickupRequest>(sentence, param);
        }
        public void UpdateSpecialInstructions(PickupRequest param)
        {
            string sentence = "UpdateSpecialInstructions";
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update(sentence, param);
        }
        public IList<ObjectWS> SelectPickupRequestWS()
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes a fresh default PickupRequest, so the statement gets no caller filter, and
            // maps the rows to ObjectWS instead of PickupRequest.
            return mapper.QueryForList<ObjectWS>("SelectPickupRequestWS", new PickupRequest());
        }
        public IList<PickupRequest> SelectPickupRequestByArgs(PickupRequestFinder Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PickupRequest>("SelectPickupRequestByArgs", Finder);
        }
        public PickupRequest SelectPickupRequestLastInserted(PickupRequest param)
        {
            // This new instance is replaced by the query result, so the caller gets whatever
            // QueryForObject returns, not this object.
            PickupRequest ReturnInsert = new PickupRequest();
            string sentence = "SelectPickupRequestLastInserted";

            if (mapper == null) mapper = Mapper.Instance();
            ReturnInsert = mapper.QueryForObject<PickupRequest>(sentence, param);
            return ReturnInsert;
        }

        public IList<PickupRequest> SelectPickupRequestRepeated(PickupRequest param)
        {
            string sentence = "SelectPickupRequestRepeated";
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PickupRequest>(sentence, param);
        }

        public PickupRequest SelectPickupRequestResultEvents(PickupRequest param)
        {
            // Same pattern as SelectPickupRequestLastInserted: the method returns the query
            // result.
            PickupRequest ReturnInsert = new PickupRequest();
            string sentence = "SelectPickupRequestResultEvents";

            if (mapper == null) mapper = Mapper.Instance();
            ReturnInsert = mapper.QueryForObject<PickupRequest>(sentence, param);
            return ReturnInsert;
        }

        public void UpdateObjectPickupRequestSent(PickupRequestFinder paramfinder)
        {
            // Takes the finder type instead of a PickupRequest, so the update statement reads its
            // values from PickupRequestFinder fields.
            string sentence = "UpdateObjectPickupRequestSent";

            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update(sentence, paramfinder);
        }
    }
}
