using System.ComponentModel;
using System.Text;

namespace Obout.Interface
{
    public class OboutButtonCssSettings : OboutPersistentObject
    {
        /// <summary>
        /// Gets or sets the CSS Class for the container - Normal state.
        /// </summary>
        [Category("CSS Settings"), DefaultValue("ob_iBCN"), Bindable(true), Description("CSS Class for the Container - Normal State")]
        public string Container_Normal
        {
            get
            {
                object o = ViewState["Container_Normal"];
                return o != null ? o.ToString() : "ob_iBCN";
            }
            set { ViewState["Container_Normal"] = value; }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Disabled state.
        /// </summary>
        [Category("CSS Settings"), DefaultValue("ob_iBCD"), Bindable(true), Description("CSS Class for the Container - Disabled State")]
        public string Container_Disabled
        {
            get
            {
                object o = ViewState["Container_Disabled"];
                return o != null ? o.ToString() : "ob_iBCD";
            }
            set { ViewState["Container_Disabled"] = value; }
        }

        internal virtual string SerializeToJSON()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("'N': '" + this.Container_Normal + "',");
            sb.Append("'D': '" + this.Container_Disabled + "'");
            sb.Append("}");
            return sb.ToString();
        }
    }

    /// <summary>
    /// The client-side events of the OboutButton (it raises none of its own: the button's OnClientClick runs on click).
    /// </summary>
    public class OboutButtonClientSideEvents : OboutPersistentObject
    {
    }
}
