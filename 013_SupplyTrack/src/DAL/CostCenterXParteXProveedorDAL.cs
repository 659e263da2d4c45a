using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;
//using SupplyTrack.Tool; (declared by no file; a namespace of that name would hide the Tool alias of other files)
using SupplyTrack.BLL;
namespace SupplyTrack.DAL {
	public class CostCenterXParteXProveedorDAL : GenericDAL<CostCenterXParteXProveedor, int, CostCenterXParteXProveedorFinder> {
		public CostCenterXParteXProveedorDAL() {
			selectString = "SelectCostCenterXParteXProveedor";
			insertString = "InsertCostCenterXParteXProveedor";
		}
	}
}
