/*
 * Carries one material name string in a public field, with no logic.
 */
namespace SupplyTrack.Objects.Discharge
{
    public class DMaterialName
    {
        public string MaterialName;
    }
}
