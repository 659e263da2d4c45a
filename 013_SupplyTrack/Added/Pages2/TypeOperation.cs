// Written for the build: no first-commit file holds TypeOperation, the kind of operation that Pop_PedimentosUSA
// (Operation/Forms/Pag_PedimentosUSA.aspx.cs) gets in its OperationType query-string value ("1=Importacion, 2=Exportacion").
namespace SupplyTrack.WEB.Forms
{
    public enum TypeOperation
    {
        Importacion = 1,
        Exportacion = 2
    }
}
