/*
 * Connects the CargoExtraTabulador object and its finder to the generic data-access class by
 * naming the mapped SQL statement for each operation. Deletion here is physical, by key or by
 * whole object, unlike the catalog classes that only name a logical delete.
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
    public class CargoExtraTabuladorDAL : GenericDAL<CargoExtraTabulador, int, CargoExtraFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CargoExtraTabuladorDAL()
        {
            selectString = "SelectCargoExtraTabulador";
            selectObjectString = "SelectObjectCargoExtraTabulador";
            insertString = "InsertObjectCargoExtraTabulador";
            updateString = "UpdateObjectCargoExtraTabulador";
            physicalDeleteString = "PhysicalDeleteCargoExtraTabulador";
            physicalDeleteObjectString = "PhysicalDeleteObjectCargoExtraTabulador";
        }
    }
}
