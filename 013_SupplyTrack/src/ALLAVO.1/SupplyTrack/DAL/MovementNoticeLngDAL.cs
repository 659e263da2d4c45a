/*
 * Reads MovementNoticeLng records through iBATIS.NET mapped statements, adding list,
 * single-object, translation and sequence queries to the generic DAL. Each method first fills the
 * inherited mapper from Mapper.Instance() when it is still null, then passes its argument straight
 * to a named statement.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MovementNoticeLngDAL : GenericDAL<MovementNoticeLng, int, MovementNoticeLng>
    {
        public MovementNoticeLngDAL()
        {
            selectObjectString = "SelectMovementNoticeLngById";
            selectString = "SelectMovementNoticeLng";
        }

        public IList<MovementNoticeLng> SelectMovementNoticeLng(MovementNoticeLng obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNoticeLng>("SelectMovementNoticeLng", obj);
        }
        /// <summary>
        /// Runs the same statement as SelectMovementNoticeLng but reads it through QueryForObject,
        /// so it returns one record instead of a list.
        /// </summary>
        public MovementNoticeLng SelectMovementNoticeLngBySequence(MovementNoticeLng obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNoticeLng>("SelectMovementNoticeLng", obj);
        }
        public MovementNoticeLng SelectTranslateMovementNotice(MovementNoticeLng obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNoticeLng>("SelectTranslateMovementNotice", obj);
        }
        /// <summary>
        /// Passes the bare id as the parameter object and returns the statement's scalar integer
        /// result.
        /// </summary>
        public int getSequenceMovementNoticeLng(int IdMovementNoticeLng)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("getSequenceMovementNoticeLng", IdMovementNoticeLng);
        }
    }
}
