/*
 * Persists GLOSA file loads and the items and item details recorded for them, using iBATIS.NET
 * statements. The constructor binds the inherited select-one, insert and update ids. Every other
 * method creates the inherited mapper from Mapper.Instance() when it is null and calls one named
 * statement. Reads go down by key: items are fetched by file id and details by item id. The
 * completion and detail-error checks take the file id.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class GLOSAFilesLoadedDAL : GenericDAL<GLOSAFilesLoaded, int, GLOSAFilesLoaded >
    {
        public GLOSAFilesLoadedDAL()
            : base()
        {
            this.selectObjectString = "SelectGlosaFilesLoaded";

            this.insertString = "InsertGlosaFiles";
            this.updateString = "UpdateGlosaFilesLoaded";
        }

        public IList<GLOSAFilesLoaded> SelectLoadInfo(GLOSAFilesLoaded param)
        {

            IList<GLOSAFilesLoaded> result = new List<GLOSAFilesLoaded>();

            if (mapper == null)
                mapper = Mapper.Instance();

            result = mapper.QueryForList<GLOSAFilesLoaded>("SelectLoadInfo", param);

            return result;
        }


        public void UpdateLoadComplete(int IdFileLoaded)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateLoadComplete", IdFileLoaded);


        }

        /// <summary>
        /// Returns the scalar bool that ST_GLOSALoadComplete yields for the given file id.
        /// </summary>
        public bool SelectComplete(int idFileLoaded)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (bool) mapper.QueryForObject<bool>("ST_GLOSALoadComplete", idFileLoaded);
        }


        public IList<GLOSAFilesLoadedDetail> SelectGLOSAFilesLoadedDetails(int idFile)
        {
            IList<GLOSAFilesLoadedDetail> result = new List<GLOSAFilesLoadedDetail>();

            if (mapper == null)
                mapper = Mapper.Instance();
            result = mapper.QueryForList<GLOSAFilesLoadedDetail>("ST_GLOSAFilesLoadedDetail", idFile);

            return result;
        }


        /// <summary>
        /// Insert returns the key object produced by the statement. The (int) unboxing succeeds
        /// only for a boxed int, so a null key throws NullReferenceException and any other type
        /// throws InvalidCastException.
        /// </summary>
        public int InsertFileItemDal(GLOSAFilesLoadedItem param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("ST_GLOSAFilesLoadedItemInsert", param);
        }



        public void UpdateFileItemDal(GLOSAFilesLoadedItem param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ST_GLOSAFilesLoadedItemUpdate", param);
        }

        /// <summary>
        /// Unlike the item insert, this detail insert discards whatever key Insert returns.
        /// </summary>
        public void InsertFileItemDetailDal(GLOSAFilesLoadedItemDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
             mapper.Insert("ST_GLOSAFilesLoadedItemDetailInsert", param);
      }


        /// <summary>
        /// Reads a scalar bool for the file id from HasErrorsST_GLOSAFilesLoadedItemDetail and
        /// returns it unchanged.
        /// </summary>
        public bool SelectHasErrorsLoadadItemDetail(int idFile)
        {

            bool HasErrorsItem;

            if (mapper == null)
                mapper = Mapper.Instance();
            HasErrorsItem = (bool) mapper.QueryForObject<bool>("HasErrorsST_GLOSAFilesLoadedItemDetail", idFile);

            return HasErrorsItem;
        }


        public IList<GLOSAFilesLoadedItem> SelectST_GLOSAFilesLoadedItem(int idFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
           return mapper.QueryForList<GLOSAFilesLoadedItem>("ST_GLOSAFilesLoadedItemSelect", idFile);
        }


        public IList<GLOSAFilesLoadedItemDetail> SelectST_GLOSAFilesLoadedItemDetail(int IdFileItem)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<GLOSAFilesLoadedItemDetail>("ST_GLOSAFilesLoadedItemDetailSelect", IdFileItem);
        }

        /// <summary>
        /// Runs the same statement that selectObjectString names, but as a list query keyed by a
        /// bare file id, so callers receive all mapped rows instead of one object.
        /// </summary>
        public IList<GLOSAFilesLoaded> Select_GlosaFilesLoaded(int IdFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<GLOSAFilesLoaded>("SelectGlosaFilesLoaded", IdFile);
        }


        public IList<GLOSAFilesLoaded> SelectLoadByName(GLOSAFilesLoaded param)
        {

            IList<GLOSAFilesLoaded> result = new List<GLOSAFilesLoaded>();
            if (mapper == null)
                mapper = Mapper.Instance();
            result = mapper.QueryForList<GLOSAFilesLoaded>("SelectLoadByName", param);
            return result;
        }
    }
}
