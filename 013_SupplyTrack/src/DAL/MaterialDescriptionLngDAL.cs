using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;
//using SupplyTrack.Tool; (declared by no file; a namespace of that name would hide the Tool alias of other files)
using SupplyTrack.BLL;
namespace SupplyTrack.DAL {
	public class MaterialDescriptionLngDAL : GenericDAL<MaterialDescriptionLng, int, MaterialDescriptionLngFinder> {
		public MaterialDescriptionLngDAL() {
			selectString = "SelectMaterialDescriptionLng";
			selectObjectString = "SelectObjectMaterialDescriptionLng";
			insertString = "InsertMaterialDescriptionLng";
			updateString = "UpdateMaterialDescriptionLng";
		}
		public void insertPart(MaterialDescriptionLng Part) {
			if(mapper == null) mapper = Mapper.Instance();
			mapper.Insert("IMDescriptionLng", Part);
		}
	}
}
