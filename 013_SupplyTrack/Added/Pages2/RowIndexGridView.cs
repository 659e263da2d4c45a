// Written for the build: Pag_MilestoneConfigurationLayout's sub-grids (notification recipients, exception causes, events)
// keep the record's id in their Delete and Update buttons' CommandArgument, and the page reads it back from the button.
// ASP.NET's GridView deletes, updates, edits and selects the row the button is in; Mono's takes a non-empty
// CommandArgument of those commands as the row index ("Index was out of range"). This GridView hands Mono's the
// command without its argument, so the row's own index is taken, as ASP.NET does; RowCommand still sees the argument.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class RowIndexGridView : GridView
    {
        private GridViewCommandEventArgs rowCommand;

        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            GridViewCommandEventArgs args = e as GridViewCommandEventArgs;
            GridViewRow row = args != null && args.CommandSource is Control ? ((Control)args.CommandSource).NamingContainer as GridViewRow : null;
            if (row == null || Array.IndexOf(new[] { "Select", "Edit", "Update", "Delete" }, args.CommandName) < 0)
                return base.OnBubbleEvent(source, e);
            rowCommand = args;
            try { return base.OnBubbleEvent(source, new GridViewCommandEventArgs(row, args.CommandSource, new CommandEventArgs(args.CommandName, null))); }
            finally { rowCommand = null; }
        }

        protected override void OnRowCommand(GridViewCommandEventArgs e)
        {
            base.OnRowCommand(rowCommand ?? e);
        }
    }
}
