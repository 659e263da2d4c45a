// Written for the build: Pag_MaxMinConsole (src/SupplyTrack.NET/SupplyTrack.WEB/Forms/Pag_MaxMinConsole.aspx.cs) feeds the gauge
// from the grid row's MaxMinConsole, whose quantities are decimal (src/Objects/MaxMinConsole.cs), while its loadChartValues
// takes the values as double (the zoom dialog parses them from the labels). This overload takes the object's decimals and draws
// the same gauge.
using Dundas.Gauges.WebControl;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MaxMinConsole
    {
        protected void loadChartValues(GaugeContainer container, LinearGauge inventoryGauge, StateIndicator indicator, decimal total, decimal max, decimal min, decimal safety,
            decimal invok, decimal yms, decimal transit, string BLNumber, string YMSReception, string WMSReception, bool withConf)
        {
            loadChartValues(container, inventoryGauge, indicator, (double)total, (double)max, (double)min, (double)safety,
                (double)invok, (double)yms, (double)transit, BLNumber, YMSReception, WMSReception, withConf);
        }
    }
}
