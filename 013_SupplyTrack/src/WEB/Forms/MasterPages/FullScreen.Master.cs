/*
 * Code-behind for a master page whose Page_Load handler runs but does nothing.
 */
using System;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Masters
{
    public partial class FullScreen : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
}
    }
}
