/*
 * Holds the CSS class names for a text box container in two sets, one for single-line mode and one
 * for multi-line mode, each with normal, over, active or focused, and disabled looks, plus one
 * class for the input element itself. Each property keeps its value in ViewState under its own
 * name and returns a fixed default class when nothing, or null, is stored. SerializeToJSON picks
 * one of the two sets by its flag and writes it under the same four keys, so client script reads
 * one shape whichever mode the box is in.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface
{
    /// <summary>
    /// All settings live in ViewState, which is not declared here and so comes from
    /// OboutPersistentObject; the class keeps no fields of its own.
    /// </summary>
    public class OboutTextBoxCssSettings : OboutPersistentObject
    {
        #region Properties

        /// <summary>
        /// Gets or sets the CSS Class for the container - Normal state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTCN"),
        Bindable(true),
        Description("CSS Class for the Container - Normal State")
        ]
        public string Container_Normal
        {
            get
            {
                // A missing key and a stored null both fall through to the default; any other
                // value is returned through ToString.
                object cont_normal = ViewState["Container_Normal"];

                // The fallback here has to match the DefaultValue attribute, since designers treat
                // a value equal to it as unset and leave it out when saving the markup.
                if (cont_normal != null)
                    return cont_normal.ToString();
                else
                    return "ob_iTCN";
            }
            set
            {
                // The value is stored unchanged; assigning null makes the getter return the
                // default again.
                ViewState["Container_Normal"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Over state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTCO"),
        Bindable(true),
        Description("CSS Class for the Container - Over State")
        ]
        public string Container_Over
        {
            get
            {
                object cont_over = ViewState["Container_Over"];

                if (cont_over != null)
                    return cont_over.ToString();
                else
                    return "ob_iTCO";
            }
            set
            {
                ViewState["Container_Over"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Active state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTCA"),
        Bindable(true),
        Description("CSS Class for the Container - Active State")
        ]
        public string Container_Active
        {
            get
            {
                // Single-line mode calls this state Active, while the multi-line set uses Focused
                // for the same slot; both are written under the A key.
                object cont_active = ViewState["Container_Active"];

                if (cont_active != null)
                    return cont_active.ToString();
                else
                    return "ob_iTCA";
            }
            set
            {
                ViewState["Container_Active"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Disabled state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTCD"),
        Bindable(true),
        Description("CSS Class for the Container - Disabled State")
        ]
        public string Container_Disabled
        {
            get
            {
                object cont_disabled = ViewState["Container_Disabled"];

                if (cont_disabled != null)
                    return cont_disabled.ToString();
                else
                    return "ob_iTCD";
            }
            set
            {
                ViewState["Container_Disabled"] = value;
            }
        }

        //MultiLine

        /// <summary>
        /// Gets or sets the CSS Class for the container when IsMultiLine is set to true - Normal state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTaCN"),
        Bindable(true),
        Description("CSS Class for the Container - MultiLine mode - Normal State")
        ]
        public string Container_MultiLine_Normal
        {
            get
            {
                // The multi-line properties use their own ViewState keys, so single-line and
                // multi-line classes can be set independently and both sets are kept if a box
                // switches modes.
                object cont_normal = ViewState["Container_MultiLine_Normal"];

                if (cont_normal != null)
                    return cont_normal.ToString();
                else
                    return "ob_iTaCN";
            }
            set
            {
                ViewState["Container_MultiLine_Normal"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container when IsMultiLine is set to true - Over state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTaCO"),
        Bindable(true),
        Description("CSS Class for the Container - MultiLine mode - Over State")
        ]
        public string Container_MultiLine_Over
        {
            get
            {
                object cont_over = ViewState["Container_MultiLine_Over"];

                if (cont_over != null)
                    return cont_over.ToString();
                else
                    return "ob_iTaCO";
            }
            set
            {
                ViewState["Container_MultiLine_Over"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container when IsMultiLine is set to true - Focused state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTaCF"),
        Bindable(true),
        Description("CSS Class for the Container - MultiLine mode - Focused State")
        ]
        public string Container_MultiLine_Focused
        {
            get
            {
                object cont_focused = ViewState["Container_MultiLine_Focused"];

                if (cont_focused != null)
                    return cont_focused.ToString();
                else
                    return "ob_iTaCF";
            }
            set
            {
                ViewState["Container_MultiLine_Focused"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container when IsMultiLine is set to true - Disabled state.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTaCD"),
        Bindable(true),
        Description("CSS Class for the Container - MultiLine mode - Disabled State")
        ]
        public string Container_MultiLine_Disabled
        {
            get
            {
                object cont_disabled = ViewState["Container_MultiLine_Disabled"];

                if (cont_disabled != null)
                    return cont_disabled.ToString();
                else
                    return "ob_iTaCD";
            }
            set
            {
                ViewState["Container_MultiLine_Disabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Input Element.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iTIE"),
        Bindable(true),
        Description("CSS Class for the Input Element")
        ]
        public string InputElement
        {
            get
            {
                // SerializeToJSON never includes InputElement, so this class is not part of its
                // output.
                object input = ViewState["InputElement"];

                if (input != null)
                    return input.ToString();
                else
                    return "ob_iTIE";
            }
            set
            {
                ViewState["InputElement"] = value;
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Builds a single-quoted object literal with four pairs in the order N, O, A, D. With
        /// isMultiLine false and nothing set, the result is {'N': 'ob_iTCN','O': 'ob_iTCO','A':
        /// 'ob_iTCA','D': 'ob_iTCD'}; with true and nothing set, N becomes 'ob_iTaCN' and the rest
        /// follow the multi-line defaults.
        /// </summary>
        internal virtual string SerializeToJSON(bool isMultiLine)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");

            // The flag chooses the whole set, so classes from the two modes are never mixed in one
            // result.
            if (!isMultiLine)
            {
                sb.Append("'N': '" + this.Container_Normal + "',");
                sb.Append("'O': '" + this.Container_Over + "',");
                sb.Append("'A': '" + this.Container_Active + "',");
                // The D pair ends each branch without a comma so the closing brace below follows
                // directly; an entry added after it needs a comma on this line.
                sb.Append("'D': '" + this.Container_Disabled + "'");
            }
            else
            {
                sb.Append("'N': '" + this.Container_MultiLine_Normal + "',");
                sb.Append("'O': '" + this.Container_MultiLine_Over + "',");
                // The A key carries the Focused class here, which keeps the key set identical to
                // the single-line branch.
                sb.Append("'A': '" + this.Container_MultiLine_Focused + "',");
                sb.Append("'D': '" + this.Container_MultiLine_Disabled + "'");
            }
            sb.Append("}");

            return sb.ToString();
        }

        #endregion

    }
}
