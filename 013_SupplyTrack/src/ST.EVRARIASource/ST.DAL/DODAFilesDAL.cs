/*
 * Maps DODAFiles records to named IBatisNet statements. The constructor fills the statement-name
 * fields inherited from GenericDAL for select, single-object select, update, insert and physical
 * delete. One extra query lists the files of a DODA identifier.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    public class DODAFilesDAL : GenericDAL<DODAFiles, int, DODAFiles>
    {
        public DODAFilesDAL()
        {
            selectString = "SelectDODAFiles";
            selectObjectString = "SelectDODAFilesObject";
            updateString = "UpdateDODAFilesObject";
            insertString = "InsertDODAFiles";
            physicalDeleteString = "PhysicalDeleteDODAFiles";
        }

        #region selectByFK

        /// <summary>
        /// Method that selects the DODAFiles filtering by identifier of DODA
        /// </summary>
        /// <param name="IdDODA">DODA identifier</param>
        /// <returns>List of DODAFiles</returns>
        public IList<DODAFiles> SelectDODAFilesByIdDODA(int IdDODA)
        {
            // The mapper is taken from IBatisNet's Mapper.Instance() the first time any method
            // needs it.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<DODAFiles>)mapper.QueryForList<DODAFiles>("SelectDODAFilesByIdDODA", IdDODA);

        }
        #endregion
    }
}
