// Written for the build: the one-argument form of EntidadBLL.SelectEntityByUniqueKey that RuleValidationBLL and
// TransportDocumentMigration/DocumentoTransporteBLL call (company number only). As the doc comment of the two-argument
// form says, with no parent number the key is the entity number alone: it forwards to that form with a null parent.
// An extension because EntidadBLL is not partial.
namespace SupplyTrack.BLL
{
    public static class EntidadBLLUniqueKeyExtensions
    {
        public static SupplyTrack.Objects.Entidad SelectEntityByUniqueKey(this EntidadBLL bll, string entityNumber)
        {
            return bll.SelectEntityByUniqueKey(entityNumber, (string)null);
        }
    }
}
