// Written for the build: the Prepedimento fragments (src/SupplyTrack/Prepedimento.aspx.cs, src/WEB/Forms/Prepedimento*.aspx.cs,
// src/CompraNueva/.../Prepedimento.aspx.cs) call EnableFieldControlsReOpenPedimento(rules, item.Controls) on each item of the
// partidas grid of a re-opened pedimento; no fragment holds it. It is the method of the sibling page that edits the same
// partidas (src/SupplyTrack.WEB/Forms/Pop_PartidasXPedimento.aspx.cs): each field rule enables or disables the control with
// its name (a WebControl, an HtmlControl, or the text box of an autocomplete user control) as the rule's RelatedDocument says.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Brimelor.Shared;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento
    {
        public void EnableFieldControlsReOpenPedimento(IList<FieldEnableRoule> p_lstFieldEnableRoule, ControlCollection p_Controls)
        {
            WebControl _webControl = null;
            HtmlControl _htmlControl = null;
            UserControl _userControl = null;

            IList<Control> _lstControls;

            foreach (FieldEnableRoule objField in p_lstFieldEnableRoule)
            {
                try
                {
                    _lstControls = new List<Control>();
                    FindControlByID(p_Controls, _lstControls, objField.Name);
                    if (_lstControls.Count == 1)
                    {
                        _webControl = _lstControls[0] as WebControl;
                        if (_webControl != null)
                        {
                            _webControl.Enabled = objField.RelatedDocument;
                            continue;
                        }

                        _htmlControl = _lstControls[0] as HtmlControl;
                        if (_htmlControl != null)
                        {
                            _htmlControl.Disabled = !objField.RelatedDocument;
                            continue;
                        }

                        _userControl = _lstControls[0] as UserControl;
                        if (_userControl != null)
                        {
                            IList<Control> lstControls = new List<Control>();
                            FindControlByID(_userControl.Controls, lstControls, "txtAutoCompleteAdd");
                            if (lstControls.Count == 1)
                            {
                                _webControl = lstControls[0] as WebControl;
                                if (_webControl != null)
                                {
                                    _webControl.Enabled = objField.RelatedDocument;
                                }
                            }
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.Insert(ex);
                }
            }
        }
    }
}
