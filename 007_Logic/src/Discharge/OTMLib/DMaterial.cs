/*
 * Declares the base type, which holds a material id and requires quantity and percentage
 * calculations from subclasses.
 */
namespace SupplyTrack.Objects.Discharge
{
    public abstract class DMaterial
    {
        public int IdMaterial;

        public abstract double GetPercentageRequired();

        public abstract double GetPercentageScrap();

        public abstract double GetPercentageWaste();

        public abstract double GetTotalQuantity();
    }
}
