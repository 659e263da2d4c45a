/*
 * Maps the bank catalog onto the generic catalog data-access class through statement names, with a
 * logical rather than physical delete, and adds one call for the bank's language entries.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CatBankDAL : GenericCatalogDAL<CatBank, int, CatalogFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CatBankDAL()
        {
            selectString = "SelectBank";
            selectObjectString = "SelectObjectBank";
            insertString = "InsertObjectBank";
            updateString = "UpdateObjectBank";
            logicalDeleteString = "LogicalDeleteObjectBank";
        }

        public void InsertCatalogoLng(CatBank param)
        {
            // Keeps any mapper already assigned; otherwise it falls back to IBatisNet's shared
            // default instance. The call then runs the InsertCatalogoLng statement and discards
            // any result.
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.QueryForObject("InsertCatalogoLng", param);
        }
    }
}
