// Written for the build: SuggestedEquipmentBLL.GetSuggestedOption (src/BLL/SuggestedEquipmentBLL.cs) starts a suggestion
// with one equipment for a pre-package: the equipment (id and description), the pre-package, the quantity of equipments
// and the weight and volume still available in it (the equipment's capacity). The suggestions are also read from the
// SuggestedEquipment statements and listed in the carrier's notification, so the class keeps a parameterless constructor.
namespace SupplyTrack.Objects
{
    public partial class SuggestedEquipment
    {
        public SuggestedEquipment() { }

        public SuggestedEquipment(int idEquipment, string equipment, int idPrePackage, int quantity, decimal availableWeight, decimal availableVolume)
        {
            IdEquipment = idEquipment;
            Equipment = equipment;
            IdPrePackage = idPrePackage;
            Quantity = quantity;
            AvailableWeight = availableWeight;
            AvailableVolume = availableVolume;
        }

        public int IdEquipment { get; set; } = -1;
        public string Equipment { get; set; }
        public int IdPrePackage { get; set; } = -1;
    }
}
