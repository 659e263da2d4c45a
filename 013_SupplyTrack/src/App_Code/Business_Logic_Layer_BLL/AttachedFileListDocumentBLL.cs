/*
 * Forwards insert, select and delete requests for attached-file-list-document records to
 * AttachedFileListDocumentDAL and adds no logic of its own. Each method builds a fresh DAL
 * instance for its one call, so no DAL state carries over between calls. Any exception from the
 * DAL is caught and thrown again, so it still reaches the caller.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Inherits the generic operations from GenericBLL, but the three methods below create their
    /// DAL directly instead of going through the base.
    /// </summary>
    public class AttachedFileListDocumentBLL : GenericBLL<AttachedFileListDocument, AttachedFileListDocumentDAL, int, AttachedFileListDocument>
    {
        #region Constructor

        public AttachedFileListDocumentBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion Constructor

        public void InsertObjectAttachedFileListDocument(AttachedFileListDocument objAttachedFileListDocument)
        {
            try
            {
                AttachedFileListDocumentDAL dal = new AttachedFileListDocumentDAL();
                dal.InsertObjectAttachedFileListDocument(objAttachedFileListDocument);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public AttachedFileListDocument SelectObjectAttachedFileListDocument(AttachedFileListDocument objAttachedFileListDocument)
        {
            try
            {
                AttachedFileListDocumentDAL dal = new AttachedFileListDocumentDAL();
                return dal.SelectObjectAttachedFileListDocument(objAttachedFileListDocument);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The id is handed to the DAL as it is, with no range or existence check here.
        /// </summary>
        public void DeleteAttachedFileListDocumentByIdAttachedFile(int IdAttachedFileListDocument)
        {
            try
            {
                AttachedFileListDocumentDAL dal = new AttachedFileListDocumentDAL();
                dal.DeleteAttachedFileListDocumentByIdAttachedFile(IdAttachedFileListDocument);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
