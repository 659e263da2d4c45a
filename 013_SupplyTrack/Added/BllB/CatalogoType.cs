// Written for the build: domains (Catalogo.IdDominio) of the generic catalog that ConversionesUnidadesMedidaBLL
// (src/SupplyTrack.BLL/BLL_class/ConversionesUnidadesMedidaBLL.cs) names; no first-commit file holds it. Same numbers
// as GenericCatalogType: 15 units of measure (CatMeasureUnitBLL, EnumDominioCatalogo.Unidad), 67 unit-of-measure types
// (the domain searched before SelectCatalogTypeMeasureUnit).
namespace SupplyTrack.Objects
{
    public enum CatalogoType
    {
        CIMB_UNIDAD_MEDIDA = 15,
        TIPOS_UNIDAD_MEDIDA = 67
    }
}
