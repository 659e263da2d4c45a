/*
 * Wraps three named iBATIS statements for AttachedFileDODA records: an insert, a select by example
 * object, and a delete keyed by the attached file id.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;
    public class AttachedFileDODADAL : GenericDAL<AttachedFileDODA, int, AttachedFileDODA>
    {
        public void InsertObjectAttachedFileDODA(AttachedFileDODA param)
        {
            // The inherited mapper starts out null. The first call to any method binds it to the
            // shared Mapper.Instance() and later calls reuse it.
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Insert("InsertObjectAttachedFileDODA", param);
        }

        public AttachedFileDODA SelectObjectAttachedFileDODA(AttachedFileDODA param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<AttachedFileDODA>("SelectObjectAttachedFileDODA", param);
        }

        /// <summary>
        /// The int is the attached file id, so this can remove every DODA row tied to one file.
        /// </summary>
        public void DeleteAttachedFileDODAByIdAttachedFile(int param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Delete("DeleteAttachedFileDODAByIdAttachedFile", param);
        }
    }
}
