/*
 * Passes attached-file remittance records to the data layer: insert from a finder, select one by
 * finder, and delete by attached file id. Each call creates a fresh AttachedFileRemesaDAL. Errors
 * are rethrown to the caller unchanged.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class AttachedFileRemesaBLL
    {
        /// <summary>
        /// Takes the finder type, not the entity, as the data to insert.
        /// </summary>
        public void InsertObjectAttachedFileRemesa(AttachedFileRemesaFinder objAttachedFileRemesa)
        {
            try
            {
                AttachedFileRemesaDAL objAttachedFileRemesaDAL = new AttachedFileRemesaDAL();
                objAttachedFileRemesaDAL.InsertObjectAttachedFileRemesa(objAttachedFileRemesa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns whatever single record the data layer matches for the finder.
        /// </summary>
        public AttachedFileRemesa SelectObjectAttachedFileRemesa(AttachedFileRemesaFinder objAtachedFileRemesaFinder)
        {
            try
            {
                AttachedFileRemesaDAL objAttachedFileRemesaDAL = new AttachedFileRemesaDAL();
                return objAttachedFileRemesaDAL.SelectObjectAttachedFileRemesa(objAtachedFileRemesaFinder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the remittance link for one attached file id.
        /// </summary>
        public void DeleteAttachedFileRemesaByIdAttachedFile(int idAttachedFile)
        {
            try
            {
                AttachedFileRemesaDAL objAttachedFileRemesaDAL = new AttachedFileRemesaDAL();
                objAttachedFileRemesaDAL.DeleteAttachedFileRemesaByIdAttachedFile(idAttachedFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
