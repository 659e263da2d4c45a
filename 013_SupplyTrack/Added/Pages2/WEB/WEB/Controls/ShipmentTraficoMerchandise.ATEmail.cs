// Written for the build: ShipmentTraficoMerchandise (src/WEB/WEB/Controls/ShipmentTraficoMerchandise.ascx.cs) lists the documents
// whose attached files go with its e-mail as ATEmail items (the document type code - POE, PEE, PED - and the document id) and
// then looks up the attachments of each; no first-commit file holds the class.
namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoMerchandise
    {
        /// <summary>A document whose attached files are sent with the e-mail: its type code and its id.</summary>
        public class ATEmail
        {
            public string docType { get; set; }
            public int Id { get; set; }
        }
    }
}
