/*
 * Holds one record that derives from Generic and tags IdDocumentaryAudit with
 * KeyPropertyAttribute, while the other three ints stay plain values that read 0 until set.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using IBatisNet.DataMapper;
namespace SupplyTrack.Objects
{
    public class DocumentaryAudit : Generic
    {
        private int _IdDocumentType;
        public int IdDocumentType { get { return _IdDocumentType; } set { _IdDocumentType = value; } }
        private int _IdAttachmentType;
        public int IdAttachmentType { get { return _IdAttachmentType; } set { _IdAttachmentType = value; } }
        private int _IdCompany;
        public int IdCompany { get { return _IdCompany; } set { _IdCompany = value; } }

        [KeyPropertyAttribute]
        public int IdDocumentaryAudit
        {
            get { return this.idDocumentaryAudit; }
            set { this.idDocumentaryAudit = value; }
        }
        /// <summary>
        /// Starting at -1 rather than the int default 0 means a key that was never set reads -1,
        /// and subclasses can reach the field directly.
        /// </summary>
        protected int idDocumentaryAudit = -1;
    }
}
