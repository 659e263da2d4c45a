using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class GLBatchJournalDAL : GenericDAL<GLBatchJournal, Int32, GLBatchJournalFinder>
    {
        public GLBatchJournalDAL() : base()
        {

        }

        public IList<GLBatchJournal> SelectGLBatchJournal(GLBatchJournalFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            IList<GLBatchJournal> result = mapper.QueryForList<GLBatchJournal>("SelectGLBatchJournalSAT", param);
            return (result);
        }

        public void InsertGLBatchJournal(GLBatchJournal param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Insert("InsertGLBatchJournal", param);
        }


        #region GLBatchJournal Configuration

        /// <summary>
        /// Select GLBatchJournal Configuration
        /// </summary>
        /// <param name="param">Argument to filter records</param>
        /// <returns>List of GLBatchJournal</returns>
        public IList<GLBatchJournal> SelectConfiguration(GLBatchJournalFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            IList<GLBatchJournal> glBatchJrnl = mapper.QueryForList<GLBatchJournal>("SelectConfiguration", param);
            return glBatchJrnl;
        }

        /// <summary>
        /// Insert new GLBatchJournal configuration
        /// </summary>
        /// <param name="param">Configuration to insert</param>
        /// <returns>Id of the inserted configuration</returns>
        public int InsertConfiguration(GLBatchJournal param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return (Int32)mapper.Insert("InsertConfiguration", param);
        }

        /// <summary>
        /// Updates a GLBatchJournal configuration
        /// </summary>
        /// <param name="param">Configuration to update</param>
        /// <returns>Result of update</returns>
        public Int32 UpdateConfiguration(GLBatchJournal param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.Update("UpdateConfiguration", param);
        }

        /// <summary>
        /// Delete a Configuration of GLBatchJournal
        /// </summary>
        /// <param name="idRow">Item id to delete</param>
        /// <returns>Result of delete</returns>
        public Int32 DeleteConfiguration(Int32 idRow)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.Delete("DeleteConfiguration", idRow);
        }

        #endregion
    }
}
