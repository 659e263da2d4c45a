// Written for the build: no first-commit file holds SupplyTrack.PermissionType; its names are the ones its callers use.
// Pages ask SecurityBLL.IsInRole(((int)PermissionType.X).ToString()): the number is the permission (role) id, so the
// seed data gives each permission the id written here.
namespace SupplyTrack
{
    public enum PermissionType
    {
        ConsultaAlmacenes = 1,
        ConsultaModificacionAgentesAduanales = 2,
        ConsultaModificacionClientes = 3,
        ConsultaModificacionCompanias = 4,
        ConsultaModificacionProveedores = 5,
        ConsultaTOAInsuranceCompany = 6,
        ConsultaTransportistas = 7,
        ConsultarAgentesAduanales = 8,
        ConsultarAlmacenes = 9,
        ConsultarClientes = 10,
        ConsultarObservacionesSecuencia = 11,
        ConsultarProveedores = 12,
        ConsultarTransportistas = 13,
        CreacionAgentesAduanales = 14,
        CreacionAlmacenes = 15,
        CreacionClientes = 16,
        CreacionCompanias = 17,
        CreacionObservacionesSecuencia = 18,
        CreacionProveedores = 19,
        CreacionTOAInsuranceCompany = 20,
        CreacionTransportistas = 21,
        ModificarPassword = 22,
        TOARefusalCodes = 23
    }
}
