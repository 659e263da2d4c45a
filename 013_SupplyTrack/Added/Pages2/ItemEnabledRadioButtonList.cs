// Written for the build: the reports page (Formas/Reportes) turns off the formats a report does not give
// (rblFormatos' items' Enabled), and its list then takes no posted value of such an item. ASP.NET renders a turned-off
// item's radio button disabled; Mono's RadioButtonList renders every item as the list is, so a format the report does not
// give can be picked and the report comes in the first format it gives (Csv of the web service log came as PDF). This
// list renders a turned-off item disabled, as ASP.NET does.
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class ItemEnabledRadioButtonList : RadioButtonList
    {
        protected override void RenderItem(ListItemType itemType, int repeatIndex, RepeatInfo repeatInfo, HtmlTextWriter writer)
        {
            if (Items[repeatIndex].Enabled)
            {
                base.RenderItem(itemType, repeatIndex, repeatInfo, writer);
                return;
            }
            StringWriter item = new StringWriter();
            base.RenderItem(itemType, repeatIndex, repeatInfo, new HtmlTextWriter(item));
            writer.Write(item.ToString().Replace("<input ", "<input disabled=\"disabled\" "));
        }
    }
}
