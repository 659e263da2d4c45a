namespace SupplyTrack.WEB.UserControls
{
    public partial class StatusValueBar
    {
        protected global::Dundas.Gauges.WebControl.GaugeContainer Container;
    }
}
