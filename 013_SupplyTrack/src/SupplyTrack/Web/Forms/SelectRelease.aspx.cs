/*
 * Page whose load handler is empty and does nothing.
 */
using System;
using System.Web;

namespace SupplyTrack.WEB.Forms
{
    public partial class SelectRelease : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
