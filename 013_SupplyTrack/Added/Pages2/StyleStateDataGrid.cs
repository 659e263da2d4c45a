// Written for the build: Mono's DataGrid saves its control style's state (GridLines, borders, width set once the grid
// tracks its state) in the tenth place of its view state, and on the postback reads that same place as the grid's data
// source columns (a cast to object[] that fails), so no postback of a page holding such a grid goes through
// (AffidavitOrigen's other countries of origin, whose GridLines the detail's row binding sets). This grid keeps the
// control style's state apart and gives it back to its style, as ASP.NET restores it.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class StyleStateDataGrid : DataGrid
    {
        protected override object SaveViewState()
        {
            object[] state = base.SaveViewState() as object[];
            if (state == null || state.Length != 11 || state[9] == null)
                return state;
            object style = state[9];
            state[9] = null;
            return new Pair(state, style);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = savedState as Pair;
            if (pair == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(pair.First);
            ((IStateManager)ControlStyle).LoadViewState(pair.Second);
        }
    }
}
