// Written for the build: two types the DODA page (Pag_DODA) uses beside its own nested helpers and no file holds.
// IdAndType: an id picked in the remittance/partial-shipment list with its kind ("R" remesa, else partial shipment), as
// the page splits the list values "id;type". EnumDocType: the two kinds of notice the page's rdbDocumentType offers; the
// page compares the radio value with the names ("DODA", "PITA" are the values it sets elsewhere).
namespace SupplyTrack.WEB.Forms
{
    public class IdAndType
    {
        public IdAndType(int id, string type)
        {
            ID = id;
            Type = type;
        }

        public int ID { get; set; }
        public string Type { get; set; }
    }

    public enum EnumDocType
    {
        DODA,
        PITA
    }
}
