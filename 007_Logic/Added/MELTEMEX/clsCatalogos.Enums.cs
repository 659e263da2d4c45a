// Written for the build: the catalog domains (IdDominio of GT_Catalogo) that the 013 pages name through clsCatalogos
// enums; no first-commit file holds them. Only members whose number the other callers write out for the same lookup:
//  Modulo.TIPOSTRANSPORTE = 3: PackingList's DesplegarDatosTabulador lists the carrier's transport types with
//    ConsultarHijosCatalogo(cn, -1, Modulo.TIPOSTRANSPORTE, ...), the call DocumentoTransporte.2 writes with 3
//    (also Servicios.aspx's EnumCatalogos.TIPOSTRANSPORTE, ConsultarRutaLogistica's CatTipoTransporte = 3).
//  Modulo.EQUIPOS = 13: PackingList fills cmbEquipos with Consultar(cn, idTipoTransporte, Modulo.EQUIPOS, true, culture),
//    the call ConsultarPackingList, ConsultarDocumentoTransporte and Tabuladores write with 13.
//  enumCatalogo.Paises = 1: Identificadores lists countries with ConsultaCatalogo(cn, int.MinValue, enumCatalogo.Paises,
//    true, culture), the call Carriers/Cuotas/ZonasAduaneras write with 1.
//  eTipoCatalogo (Carriers): ePaises = 1 and eTipoTransporte = 3 as above; eTransportista, the carriers' own domain,
//    is given by no file: 6, the first domain no file and no seed row uses (4 is the observations', which
//    ConsultaObservaciones stores in; 5 the units') (chosen, README).
//  eTipoRelacion (Carriers): the child domain whose relations EliminarRelacionesH drops: ePaises = 1, as Tratados and
//    Monedas pass it for countries; eRelTransportistaTransporte = 3, the transport types.
namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsCatalogos
    {
        /// <summary>Catalog domains of the logistics module.</summary>
        public enum Modulo
        {
            TIPOSTRANSPORTE = 3,
            EQUIPOS = 13
        }

        /// <summary>General catalog domains.</summary>
        public enum enumCatalogo
        {
            Paises = 1
        }

        /// <summary>Catalog domains of the carriers page.</summary>
        public enum eTipoCatalogo
        {
            ePaises = 1,
            eTipoTransporte = 3,
            eTransportista = 6
        }

        /// <summary>Related domains of a catalog entry (the child domain of GT_CatalogoRelacion).</summary>
        public enum eTipoRelacion
        {
            ePaises = 1,
            eRelTransportistaTransporte = 3
        }
    }
}
