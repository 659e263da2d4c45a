// Written for the build: helpers the DocumentoTransporteBLL fragment src/Data/BLL/DocumentoTransporteBLL.cs calls and no
// fragment holds: deleting an extra charge of a transport document when its tariff changes (the DAL statement
// PhysicalDeleteCargoExtra, as the pages' EliminarCargoExtra delete it), reading and updating the BL master whose carrier
// changes (BLMasterDAL), and the name of the kind of an extra charge (CargoExtra.Tipo) that the pages' extra-charge
// grids show: T total, Q tariff, P percentage of the freight, C by distance (AppStrings Total, Tabulador, PorDistancia).
using System.Configuration;
using System.Reflection;
using System.Resources;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL
    {
        private void EliminarCargoExtra(int idCargoExtra)
        {
            CargoExtraDAL dal = new CargoExtraDAL();
            dal.Map = mapper;
            dal.PhysicalDelete(idCargoExtra);
        }

        private BLMaster SelectBLMaster(int idBLMaster)
        {
            BLMasterDAL dal = new BLMasterDAL();
            dal.Map = mapper;
            return dal.Select(idBLMaster);
        }

        private void UpdateBLMaster(BLMaster bLMaster)
        {
            BLMasterDAL dal = new BLMasterDAL();
            dal.Map = mapper;
            dal.Update(bLMaster);
        }

        private string GetServiceType(string tipo)
        {
            string key;
            switch ((tipo ?? string.Empty).Trim())
            {
                case "T": key = "Total"; break;
                case "Q": key = "Tabulador"; break;
                case "P": return "%";
                case "C": key = "PorDistancia"; break;
                default: return tipo;
            }
            string name = ConfigurationManager.AppSettings["AppStrings"];
            if (string.IsNullOrEmpty(name))
                return key;
            try
            {
                return new ResourceManager(name, Assembly.GetExecutingAssembly()).GetString(key) ?? key;
            }
            catch (MissingManifestResourceException)
            {
                return key;
            }
        }
    }
}
