// Written for the build: Prepedimento.EnableOrDisable_btnGroupItems(idPrepedimento), called by the Prepedimento fragments
// (src/SupplyTrack/Formas/Prepedimento.7.aspx.cs, src/SupplyTrack_Formas, src/aspnet/Formas, src/Forms) once the pedimento
// has partidas. The "group items" button is shown, and enabled only when grouping is allowed - the rule of
// btnAgruparPartida_Click / AgruparPartidasWS in Prepedimento.7: a pedimento created by the user ("U"/"D"), not a transfer,
// and not a rectification (R1). The button (btnGroupItems, declared by the ELRIRA designer fragment) is looked up by id so
// that this fragment does not depend on which designer fragment is built.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento
    {
        protected void EnableOrDisable_btnGroupItems(int idPrepedimento)
        {
            IList<Control> found = new List<Control>();
            FindControlByID(this.Controls, found, "btnGroupItems");
            if (found.Count == 0)
                return;

            bool canGroup = false;
            if (idPrepedimento > 0)
            {
                Pedimento pedimento = new PedimentoBLL(getLoginInfo()).Select(idPrepedimento);
                canGroup = pedimento != null
                    && !pedimento.Transferencia
                    && (pedimento.CreatedBy == "U" || pedimento.CreatedBy == "D")
                    && pedimento.ClavePedimento != "R1";
            }

            foreach (Control control in found)
            {
                WebControl button = control as WebControl;
                if (button == null)
                    continue;
                button.Visible = true;
                button.Enabled = canGroup;
            }
        }
    }
}
