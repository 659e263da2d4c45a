/*
 * Stores and reads FIELXUsuario records through named iBATIS.NET statements. Each method first
 * fills the inherited mapper from Mapper.Instance() when it is null, then makes one mapper call.
 * There are two separate update statements, and the caller chooses which one writes the record.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    public class FIELXUsuarioDAL : GenericDAL<SupplyTrack.Objects.FIELXUsuario, int, SupplyTrack.Objects.FIELXUsuario>
    {
        #region Constructors

        /// <summary>
        /// Creates a new FIELXUsuarioDAL object.
        /// </summary>
        public FIELXUsuarioDAL()
        {
        }
        #endregion

        #region Methods

        public int InsertFIELXUser(SupplyTrack.Objects.FIELXUsuario obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Unboxes the object returned by Insert as an int. The insert mapping must yield an
            // int key, because a null or any other type makes the cast throw.
            return (int)mapper.Insert("InsertFIELXUser", obj);
        }



        public void UpdateFIELXUser(SupplyTrack.Objects.FIELXUsuario obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateFIELXUser", obj);
        }


        public void UpdateFIELXUserNoFiles(SupplyTrack.Objects.FIELXUsuario obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateFIELXUserNoFiles", obj);
        }


        public void DeleteFIELXUserByID(int id)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteFIELXUserByID", id);
        }

        public SupplyTrack.Objects.FIELXUsuario SelectFIELXUserByID(int id)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<SupplyTrack.Objects.FIELXUsuario>("SelectFIELXUserByID", id);
        }

        public bool SelectFielXUQ(SupplyTrack.Objects.FIELXUsuario obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs the statement through Insert rather than a query call and unboxes the returned
            // object as a bool. The mapping must produce a boolean result, or the cast throws.
            return (bool)mapper.Insert("SelectFielXUQ", obj);
        }


        #endregion
    }
}
