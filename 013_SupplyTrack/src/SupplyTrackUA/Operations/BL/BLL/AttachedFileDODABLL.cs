/*
 * Adds insert, single-record select and delete-by-attached-file operations for AttachedFileDODA on
 * top of the generic business layer. Each method creates a new DAL instance per call and passes
 * its argument through unchanged. Any exception reaches the caller.
 */
using System;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for AttachedFileDODABLL
    /// </summary>
    public class AttachedFileDODABLL : GenericBLL<AttachedFileDODA, AttachedFileDODADAL, int, AttachedFileDODA>
    {
        public AttachedFileDODABLL(LoginInfo li) : base(li) {}

        public  void InsertObjectAttachedFileDODA(AttachedFileDODA obj)
	    {
            try
            {
                AttachedFileDODADAL ObjAttachedFileDODADAL = new AttachedFileDODADAL();
                ObjAttachedFileDODADAL.InsertObjectAttachedFileDODA(obj);
            }
            catch (Exception ex) 
            {
                throw ex;
            }
		
	    }

        public AttachedFileDODA SelectObjectAttachedFileDODA(AttachedFileDODA obj)
        {
            try
            {
                AttachedFileDODADAL ObjAttachedFileDODADAL = new AttachedFileDODADAL();
                return ObjAttachedFileDODADAL.SelectObjectAttachedFileDODA(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The id is passed to the DAL without any range check, so zero or negative values reach
        /// the database layer as given.
        /// </summary>
        public void DeleteAttachedFileDODAByIdAttachedFile(int IdAttachedFileListDocument)
        {
            try
            {
                AttachedFileDODADAL ObjAttachedFileDODADAL = new AttachedFileDODADAL();
                ObjAttachedFileDODADAL.DeleteAttachedFileDODAByIdAttachedFile(IdAttachedFileListDocument);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
