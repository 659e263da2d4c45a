/*
 * Reads and writes ListDocumentDetail rows through IBatisNet mapped statements. Each method runs
 * one statement whose name matches the method. Each first takes the shared Mapper.Instance() into
 * the inherited mapper field if that field is still null, so callers need no set-up call.
 */
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class ListDocumentDetailDAL : GenericDAL<ListDocumentDetail, int, ListDocumentDetail>
    {

        public ListDocumentDetailDAL()
        {}

        /// <summary>
        /// The insert result is unboxed straight to int. The statement must therefore yield an int
        /// key; a null result, or a boxed value of another numeric type, makes the cast throw.
        /// </summary>
        public int InsertListDocumentDetail(ListDocumentDetail param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return (int)mapper.Insert("InsertListDocumentDetail", param);
        }

        /// <summary>
        /// Returns the single int that the ExistListDocumentDetail statement selects for the given
        /// detail's fields, and applies no meaning of its own to it.
        /// </summary>
        public int ExistListDocumentDetail(ListDocumentDetail param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("ExistListDocumentDetail", param);
        }

        public void DeleteByIdListDocDetail(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteByIdListDocDetail", param);
        }

        public IList<ListDocumentDetail> GetListDocumentDetail(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ListDocumentDetail>("GetListDocumentDetail", param);
        }

        /// <summary>
        /// This method and the next return bare int lists, one value for each row that the
        /// statement selects for the given id.
        /// </summary>
        public IList<int> GetListContainersByIdListDocument(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<int>("GetListContainersByIdListDocument", param);
        }

        public IList<int> GetListFacturasByIdListDocument(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<int>("GetListFacturasByIdListDocument", param);
        }

        public IList<ListDocumentDetail> GetIdListDocumentByPedimento(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ListDocumentDetail>("GetIdListDocumentByPedimento", param);
        }
    }
}
