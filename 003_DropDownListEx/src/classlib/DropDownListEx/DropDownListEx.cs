/*
 * Binds the list to any data source in one call and then puts a header item with value "-1" at the
 * top, which shows the no-records text if binding fails or yields nothing.
 */
using System;

namespace DropDownListEx
{
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [ToolboxData("<{0}:DropDownListEx runat=server></{0}:DropDownListEx>")]
    public class DropDownListEx : System.Web.UI.WebControls.DropDownList
    {
        public void Fill(object source, string text, string value, string header, string noRecords)
        {

            // Blank or whitespace-only arguments fall back to the defaults, but a null argument
            // throws here, before any binding.
            string _noRecords    = noRecords.Trim().Equals("") ? "No Records" : noRecords.Trim();
            string _header       = header.Trim().Equals("") ? "(------)" : header.Trim();

            ListItem theHeader = new ListItem(_header, "-1");

            DataTextField  = text;
            DataValueField = value;
            DataSource = source;

            try
            {
                DataBind();
                if (Items.Count == 0)
                {
                    theHeader.Text = _noRecords;
                }
            }
            catch
            {
                theHeader.Text = _noRecords;
            }

            Items.Insert(0, theHeader);

        }
    }
}
