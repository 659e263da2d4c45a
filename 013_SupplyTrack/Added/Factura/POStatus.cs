// Written for the build: no first-commit file holds POStatus. FacturaVentaBLL.ValidateActiv lets an inactive invoice
// through only while its shipment status (EstatusEmbarque) is Saved. CalculateEstatusEmbarque/ComparaValores give
// 1 (nothing shipped), 2 (partly shipped), 3 (all shipped) and 4 to an invoice that is saved without detail lines.
namespace SupplyTrack.Objects
{
    public enum POStatus
    {
        Saved = 4
    }
}
