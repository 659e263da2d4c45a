/*
 * Wraps three named IBatisNet statements for attached-file remesa records. Insert and select take
 * a finder object as the parameter, and delete takes an attached-file id. Each method first fills
 * the inherited mapper from Mapper.Instance() if it is still null, so the methods can be called in
 * any order.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class AttachedFileRemesaDAL : GenericDAL<SupplyTrack.Objects.AttachedFileRemesa, int, SupplyTrack.Objects.AttachedFileRemesaFinder>
    {
        public void InsertObjectAttachedFileRemesa(AttachedFileRemesaFinder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Insert("InsertObjectAttachedFileRemesa", param);
        }

        public AttachedFileRemesa SelectObjectAttachedFileRemesa(AttachedFileRemesaFinder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            return mapper.QueryForObject<AttachedFileRemesa>("SelectObjectAttachedFileRemesa", param);
        }

        public void DeleteAttachedFileRemesaByIdAttachedFile(int param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            mapper.Delete("DeleteAttachedFileRemesaByIdAttachedFile", param);
        }
    }
}
