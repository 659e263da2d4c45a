/*
 * Connects the abstract controls of the generic autocomplete base to this control's own textbox,
 * validators and hidden fields. The base class's view-state id tracking, validation setup and
 * `Select` postback event then run on these fields.
 */
using System;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutoCompleteInvoices : SupplyTrackAutoCompleteGeneric
    {
        /// <summary>
        /// The setter lets the base `IniciaTxt` replace the designer textbox with a new instance.
        /// </summary>
        public override System.Web.UI.WebControls.TextBox txtAutoComplete { get => txtAutoCompleteAdd; set => txtAutoCompleteAdd = value; }

        public override System.Web.UI.WebControls.CustomValidator customtxtAutoComplete
        {
            get { return customtxtAutoCompleteAdd; }
        }
        public override System.Web.UI.WebControls.RequiredFieldValidator requiredtxtAutoComplete
        {
            get { return requiredtxtAutoCompleteAdd; }
        }
        public override System.Web.UI.WebControls.HiddenField hfdNameGeneric
        {
            get { return hfdName; }
        }
        public override System.Web.UI.WebControls.HiddenField hfdIdGeneric
        {
            get { return hfdId; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
