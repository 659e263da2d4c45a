// Written for the build: the operation type of a pedimento (TipoOperacion 1 = importación, 2 = exportación), as
// PedimentoBLL switches on it to name the operation "IMP"/"EXP".
namespace SupplyTrack.Enumerations
{
    public enum OperacionPedimentoEnum
    {
        Importacion = 1,
        Exportacion = 2
    }
}
