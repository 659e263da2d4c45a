/*
 * Maps the cost-center catalog onto the generic catalog data-access class by naming its list
 * select, single-object select, insert, update and logical-delete statements. No physical delete
 * is named here.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatCostCenterDAL : GenericCatalogDAL<CatCostCenter, int, CatalogFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CatCostCenterDAL()
        {
            selectString = "SelectCostCenter";
            selectObjectString = "SelectObjectCostCenter";
            insertString = "InsertObjectCostCenter";
            updateString = "UpdateObjectCostCenter";
            logicalDeleteString = "LogicalDeleteObjectCostCenter";
        }
    }
}
