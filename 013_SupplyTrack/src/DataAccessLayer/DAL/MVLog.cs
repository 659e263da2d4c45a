/*
 * Handles MVLog records. The constructor points the base class's generic insert and update at the
 * MVLog statements, and three methods call select, delete and insert statements by id or object.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;

    public class MVLogDAL : GenericDAL<MVLog, int, MVLog>
    {
        public MVLogDAL()
        {
            // These names feed the inherited generic operations. They must match statement ids in
            // the iBATIS map.
            insertString = "InsertMVLog";
            updateString = "UpdateMVLog";
        }

        public MVLog SelectMVLogById(int IdMVLog)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<MVLog>("SelectMVLogByID", IdMVLog);
        }

        public void DeleteMVLogById(int IdMVLog)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteMVLogById", IdMVLog);
        }

        public void InsertMVLog(MVLog objMVLog)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Calls the same statement id that insertString names, but directly rather than
            // through the base class.
            mapper.Insert("InsertMVLog", objMVLog);
        }
    }
}
