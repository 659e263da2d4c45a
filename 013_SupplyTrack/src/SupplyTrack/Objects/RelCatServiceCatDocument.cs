/*
 * Pairs a document type id with a service id under the GT_ServiceDocument table name; both
 * properties carry KeyProperty(false), and each reads zero or negative values as -1.
 */
namespace SupplyTrack.Objects
{
    [SupplyTrackTable("GT_ServiceDocument")]
    public class RelCatServiceCatDocument
    {
        [KeyProperty(false)]
        public int IdDocumentType
        {
            get { return idDocumentType > 0 ? idDocumentType : -1; }
            set { idDocumentType = value; }
        }

        [KeyProperty(false)]
        public int IdService
        {
            get { return idService > 0 ? idService : -1; }
            set { idService = value; }
        }

        protected int idDocumentType = -1;
        protected int idService = -1;
    }
}
