/*
 * Extends the drop-down list with Fill, which binds a data source and can put a header item with
 * value -1 first. When binding yields no items or throws, that item shows a no-records message
 * instead of the header text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebControlsEx
{
    [ToolboxData("<{0}:DropDownListEx runat=server></{0}:DropDownListEx>")]
    public class DropDownListEx : System.Web.UI.WebControls.DropDownList
    {
        public void Fill(object source, string text, string value, string header, string noRecords)
        {
            string norec = (noRecords.Trim().Equals(""))?"No Records":noRecords.Trim();
            ListItem l = new ListItem(header.Trim(), "-1");
            
            DataTextField = text;
            DataValueField = value;
            DataSource = source;
            try
            {
                DataBind();
                if (Items.Count == 0)
                {
                    l.Text = norec;
                }
                
            }
            catch
            {
                l.Text = norec;
            }
            // A blank header means no item is inserted at all, not even the no-records message.
            // header and noRecords must not be null, since both are trimmed.
            if (!header.Trim().Equals(string.Empty))
                Items.Insert(0, l);
        }
    }
}
