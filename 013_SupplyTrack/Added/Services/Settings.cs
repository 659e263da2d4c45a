// Written for the build: the application settings class of the web references (Visual Studio keeps it in
// Properties/Settings.Designer.cs, absent here). Each proxy reads its default URL from it; the defaults point at this
// machine and an appSettings entry of the same name overrides them.
namespace SupplyTrack.Properties
{
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        private string Url(string name, string path)
        {
            string value = System.Configuration.ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? "http://127.0.0.1/" + path : value;
        }

        public string SupplyTrack_ManualService_Manual
        {
            get { return Url("SupplyTrack_ManualService_Manual", "ManualService/Manual.asmx"); }
        }

        public string SupplyTrack_TestRecibirCoveService_RecibirCoveService
        {
            get { return Url("SupplyTrack_TestRecibirCoveService_RecibirCoveService", "VUCEM/RecibirCoveService"); }
        }

        public string SupplyTrack_VU_ConsultarEstadoPedimentos_ConsultarEstadoPedimentosService
        {
            get { return Url("SupplyTrack_VU_ConsultarEstadoPedimentos_ConsultarEstadoPedimentosService", "VUCEM/ConsultarEstadoPedimentosService"); }
        }

        public string SupplyTrack_VU_ConsultarPedimentoCompleto_ConsultarPedimentoCompletoService
        {
            get { return Url("SupplyTrack_VU_ConsultarPedimentoCompleto_ConsultarPedimentoCompletoService", "VUCEM/ConsultarPedimentoCompletoService"); }
        }

        public string SupplyTrack_VU_ListarPedimentos_ListarPedimentosService
        {
            get { return Url("SupplyTrack_VU_ListarPedimentos_ListarPedimentosService", "VUCEM/ListarPedimentosService"); }
        }

        public string SupplyTrack_WSConsultTariffaccess_WSConsultTariffaccess
        {
            get { return Url("SupplyTrack_WSConsultTariffaccess_WSConsultTariffaccess", "Tariff/WSConsultTariffaccess.asmx"); }
        }
    }
}
