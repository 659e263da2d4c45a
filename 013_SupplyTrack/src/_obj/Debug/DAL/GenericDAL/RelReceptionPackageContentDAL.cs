/*
 * Data access for reception-package content relations with int ids. Its constructor only names the
 * statements for insert, physical delete, single and list selects, and update; no other member is
 * added.
 */
namespace SupplyTrack.DAL
{
    //- SE IMPLEMENTÓ LA CLASE BASE "GenericDAL<Objeto_Dominio, TipoDatoDelId, Objeto_Filtrado>"
    public class RelReceptionPackageContentDAL : GenericDAL<Objects.RelReceptionPackageContent,int, SupplyTrack.Objects.RelReceptionPackageContentFinder>
    {
        public RelReceptionPackageContentDAL()
        {
            insertString = "InsertObjectRelReceptionPackageContent";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelReceptionPackageContent";
            selectObjectString = "SelectObjectRelReceptionPackageContent";
            selectString = "SelectRelReceptionPackageContent";
            updateString = "UpdateObjectRelReceptionPackageContent";
        }
    }
}
