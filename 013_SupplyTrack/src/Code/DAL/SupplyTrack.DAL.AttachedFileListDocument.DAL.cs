/*
 * Data access for AttachedFileListDocument records through three named IBatisNet statements: an
 * insert, a single-object select by example and a delete by attached file id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Esta clase AttachedFileListDocument-DAL tiene la implementación de su clase
    /// </summary>
    public class AttachedFileListDocumentDAL : GenericDAL<AttachedFileListDocument, Int32, AttachedFileListDocument>
    {
        public void InsertObjectAttachedFileListDocument(AttachedFileListDocument param)
        {
            // Each method takes the shared mapper from Mapper.Instance() the first time it is
            // needed, so any of them can be the first call on a new object.
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Insert("InsertObjectAttachedFileListDocument", param);
        }

        public AttachedFileListDocument SelectObjectAttachedFileListDocument(AttachedFileListDocument param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns a single object, with param acting as the filter for the mapped statement.
            return this.mapper.QueryForObject<AttachedFileListDocument>("SelectObjectAttachedFileListDocument", param);
        }

        public void DeleteAttachedFileListDocumentByIdAttachedFile(Int32 param){
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Delete("DeleteAttachedFileListDocumentByIdAttachedFile",param);
        }

    }
}
