/*
 * Data access for movement notice locations: the constructor names the generic insert and update
 * statements. The other methods run custom mapped statements for lookups, existence checks,
 * register records by id, an RFC search and two targeted updates. Each method obtains the mapper
 * from Mapper.Instance() on first use and passes its argument on unchanged.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL {
    public class MovementNoticeLocationDAL : GenericDAL<MovementNoticeLocation, int, MovementNoticeLocation> {
        public MovementNoticeLocationDAL() {
            insertString = "InsertMovementNoticeLocation";
            updateString = "UpdateMovementNoticeLocation";
        }
        public MovementNoticeLocation SelectMovementNoticeLocation(MovementNoticeLocation obj) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNoticeLocation>("SelectMovementNoticeLocation", obj);
        }
        /// <summary>
        /// Reads the statement's scalar result as a bool, so callers can test for a record without
        /// loading it.
        /// </summary>
        public bool ExistsMovementNoticeLocation(MovementNoticeLocation obj) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistsMovementNoticeLocation", obj);
        }
        /// <summary>
        /// Each of the three register selectors takes an integer id and maps to its own result type
        /// through a separately named statement.
        /// </summary>
        public Register2201 SelectRegister2201(int id) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Register2201>("SelectRegister2201", id);
        }
        public Register2202 SelectRegister2202(int id) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Register2202>("SelectRegister2202", id);
        }
        public Register2298 SelectRegister2298(int id) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Register2298>("SelectRegister2298", id);
        }
        /// <summary>
        /// Internal, so only code in the same assembly can search by RFC, and the raw RFC string is
        /// the parameter object.
        /// </summary>
        internal IList<MovementNoticeLocation> SelectMovementNoticeLocationByRFC(string RFC) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MovementNoticeLocation>("SelectMovementNoticeLocationByRFC", RFC);
        }
        public void UpdateFirmaElectronicaSerieMNL(MovementNoticeLocation obj) {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateFirmaElectronicaSerieMNL", obj);
        }
        /// <summary>
        /// Runs UpdateAcknowledgementMovementNoticeLocation, a statement whose name differs from
        /// the method name, and is internal like the RFC search.
        /// </summary>
        internal void UpdateAcknowledgement(MovementNoticeLocation obj) {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateAcknowledgementMovementNoticeLocation", obj);
        }
    }
}
