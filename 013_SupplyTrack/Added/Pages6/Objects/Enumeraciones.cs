// Written for the build: no first-commit file holds Enumeraciones, the catalog domains (IdDominio) the service-quote pop-up
// Pop_AddServiceBL loads its grid lists from. The ids are the ones the quotation page (Pag_Quote) loads the same lists with:
// equipment 13, charge (container usage type, its ddlCharge) 67, charge measurement unit 15, tariff (service type cost) 73.
namespace SupplyTrack.Objects
{
    public static class Enumeraciones
    {
        public enum CodigosDominios
        {
            ChargeMeasurement = 15,
            Equipment = 13,
            Charge = 67,
            Tariff = 73
        }
    }
}
