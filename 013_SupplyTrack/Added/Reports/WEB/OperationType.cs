// Written for the build: the operation types of a customs entry (pedimento) as the value-per-period report passes
// them to CatalogoBLL.GetRegimenbyOperationType (the regimes of an operation type): 1 import, 2 export, the SAT's
// codes for the type of operation (as in Pedimento's OperacionPedimentoEnum).
namespace SupplyTrack.WEB.Reports
{
    public enum OperationType
    {
        Importation = 1,
        Exportation = 2
    }
}
