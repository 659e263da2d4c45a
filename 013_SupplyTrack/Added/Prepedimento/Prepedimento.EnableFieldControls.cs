// Written for the build: the Prepedimento fragments (src/SupplyTrack/Prepedimento.aspx.cs, src/WEB/Forms/Prepedimento*.aspx.cs,
// src/CompraNueva/.../Prepedimento.aspx.cs) call EnableFieldControlsReOpenPedimento(rules, item.Controls) on each item of the
// partidas grid of a re-opened pedimento; no fragment holds it. It is the method of the sibling page that edits the same
// partidas (src/SupplyTrack.WEB/Forms/Pop_PartidasXPedimento.aspx.cs): each field rule enables or disables the control with
// its name (a WebControl, an HtmlControl, or the text box of an autocomplete user control) as the rule's RelatedDocument says;
// this page hands its controls to that method.
using System.Collections.Generic;
using System.Web.UI;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento
    {
        public void EnableFieldControlsReOpenPedimento(IList<FieldEnableRoule> p_lstFieldEnableRoule, ControlCollection p_Controls)
        {
            new SupplyTrack.WEB.Forms.Pop_PartidasXPedimento().EnableFieldControlsReOpenPedimento(p_lstFieldEnableRoule, p_Controls);
        }
    }
}
