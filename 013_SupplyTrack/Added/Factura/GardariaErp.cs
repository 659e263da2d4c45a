// Written for the build: FacturaBLL (LogicaDeNegocio) takes EnumStatusInvoiceDetailERP from
// SupplyTrack.Objects.WebServices.GARDARIA.ERP, which no file declares. The first-commit code writes the status of a
// detail line that is still to be sent to the ERP as 1 ("Pendiente de Enviar", FacturaVentaBLL/FacturaCompraBLL).
namespace SupplyTrack.Objects.WebServices.GARDARIA.ERP
{
    public enum EnumStatusInvoiceDetailERP
    {
        SinEnviarERP = 1
    }
}
