/*
 * Reads, inserts, deletes and updates MVFiles rows through IBatisNet statement ids, with one
 * mapped statement per method. Each method first loads the shared Mapper.Instance() into the
 * inherited mapper field if it is still empty, so no setup call is needed beforehand.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class MVFilesDAL : GenericDAL<MVFiles, int, MVFiles>
    {
        /// <summary>
        /// Registers the insert and update statement ids so that the inherited GenericDAL
        /// operations run the same mapped statements as the explicit methods below.
        /// </summary>
        public MVFilesDAL()
        {
            insertString = "InsertMVFiles";
            updateString = "UpdateMVFiles";
        }

        #region Queries
        public MVFiles SelectMVFilesById(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MVFiles>("SelectMVFilesByID", param);
        }

        public MVFiles SelectMVFilesByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MVFiles>("SelectMVFilesByIdNManifestacionValor", param);
        }

        public void DeleteMVFilesById(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteMVFilesById", param);
        }

        public void InsertMVFiles(MVFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertMVFiles", obj);
        }

        /// <summary>
        /// Each of the three XML update methods passes the whole MVFiles object, so its mapped
        /// statement decides which properties to write and which to match on.
        /// </summary>
        public void UpdateXMLRequestByIdNManifestacionValor(MVFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateXMLRequestByIdNManifestacionValor", obj);
        }

        public void UpdateXMLResponseByIdNManifestacionValor(MVFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateXMLResponseByIdNManifestacionValor", obj);
        }

        public void UpdateXMLAcuseByIdNManifestacionValor(MVFiles obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateXMLAcuseByIdNManifestacionValor", obj);
        }
        #endregion
    }
}
