namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchInsurance
    {
        protected global::Obout.Grid.Grid gridInsurances;

        protected global::Obout.Grid.GridTemplate tplInsuranceType;

        protected global::Obout.Grid.GridTemplate DateTemplate;
    }
}
