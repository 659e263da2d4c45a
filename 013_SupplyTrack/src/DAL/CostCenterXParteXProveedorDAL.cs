using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Tool;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL {
	public class CostCenterXParteXProveedorDAL : GenericDAL<CostCenterXParteXProveedor, int, CostCenterXParteXProveedorFinder> {
		public CostCenterXParteXProveedorDAL() {
			selectString = "SelectCostCenterXParteXProveedor";
			insertString = "InsertCostCenterXParteXProveedor";
		}
	}
}
