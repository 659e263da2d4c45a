// Written for the build: no first-commit file holds IFlexField. Factura, FacturaCompra, FacturaVenta and OrdenVenta list it
// after their base class and FlexFieldExtender.DisplayNameResource extends it: a marker interface of the documents whose
// captions the FlexField file can rename.
namespace SupplyTrack.Objects
{
    public interface IFlexField
    {
    }
}
