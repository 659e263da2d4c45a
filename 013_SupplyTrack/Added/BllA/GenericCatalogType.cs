// Written for the build: domains (Catalogo.IdDominio) of the generic catalog that InventoryAdjustmentBLL
// (src/SupplyTrack/BLL/InventoryAdjustmentBLL.cs) names; no first-commit file holds it. The numbers are the ones the
// other callers write out: 15 units of measure (CatMeasureUnitBLL, catalogos_MeasurenemtUnitBLL), 67 unit-of-measure
// types (CatMeasureUnitBLL before SelectCatalogTypeMeasureUnit).
namespace SupplyTrack.Objects
{
    public enum GenericCatalogType
    {
        Unit_Measure = 15,
        UnitMeasureType = 67
    }
}
