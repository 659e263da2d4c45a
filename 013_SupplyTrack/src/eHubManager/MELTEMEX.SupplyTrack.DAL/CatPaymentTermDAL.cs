/*
 * Sets the select and insert command names that GenericDAL keeps for Catalogo records.
 */
namespace SupplyTrack.DAL
{
    public class CatPaymentTermDAL : GenericDAL<SupplyTrack.Objects.Catalogo, int, SupplyTrack.Objects.CatalogoFinder>
	{
        public CatPaymentTermDAL()
        {
            selectString = "SelectCatalogoAll";
            insertString = "InsertObjectCatalogo";
        }
  }
}
