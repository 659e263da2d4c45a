// Written for the build: no first-commit file holds TypePedimento, the US entry types that Pop_PedimentosUSA
// (Operation/Forms/Pag_PedimentosUSA.aspx.cs) lists and stores as IdPedimentoType: 1-5 for imports, 6-8 for exports.
// The page treats a stored import of type 2 as COFEPRI and an export of type 8 as Opcion4_exp (no value to capture).
namespace SupplyTrack.WEB.Forms
{
    public enum TypePedimento
    {
        PreviaImpo = 1,
        COFEPRI = 2,
        PEE = 3,
        Opcion4 = 4,
        Inbond = 5,
        DefinitivoCompleto = 6,
        DefinitivoConsolidado = 7,
        Opcion4_exp = 8
    }
}
