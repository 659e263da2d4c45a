/*
 * Public-field finder: its ints default to 0, and IdScenario and Culture default to null.
 */
namespace SupplyTrack.Objects
{
    public class DischargeScenarioItemFinder
    {
        public int IdScenarioItem;
        public int? IdScenario;
        public bool Active;
        public string Culture;
        public int OperationType;
    }
}
