// Written for the build: the DocumentoTransporte fragments empty a dependent combo with LimpiarCombo(combo) when nothing
// is selected in its parent (e.g. customs offices of a patent); no first-commit fragment holds it. It leaves only the
// "(------)" item with value -1, the same first item that LlenarCombo inserts (as LimpiarCombo in Formas/Patentes does).
using System.Web.UI.WebControls;

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte
    {
        private void LimpiarCombo(DropDownList Combo)
        {
            Combo.Items.Clear();
            Combo.Items.Add(new ListItem("(------)", "-1"));
            Combo.SelectedValue = "-1";
        }
    }
}
