/*
 * Holds the twelve CSS class names a checkbox container uses for its unchecked, checked and
 * partially checked states, each split into normal, over, focused and disabled looks, and hands
 * them to client script as one object literal. Every property reads a ViewState entry under its
 * own name and falls back to a fixed default class when that entry is missing or null, so a page
 * stores only the classes it overrides. SerializeToJSON reads all twelve properties through their
 * getters, so overridden and default classes are emitted alike, under short two-letter keys that
 * client script has to match.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface
{
    /// <summary>
    /// The ViewState these properties use is not declared here, so it comes from
    /// OboutPersistentObject; the class keeps no fields of its own, and all its settings live in
    /// that state.
    /// </summary>
    public class OboutCheckBoxCssSettings : OboutPersistentObject
    {

        #region Properties

        /// <summary>
        /// Gets or sets the CSS Class for the container - Unchecked Normal State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCUN"),
        Bindable(true),
        Description("CSS Class for the Container - Unchecked Normal State")
        ]
        public string Container_UncheckedNormal
        {
            get
            {
                // Reading the entry as object means a missing key and a stored null both take the
                // default branch below; any non-null value is turned back into text with ToString.
                object cont_unchecked_Normal = ViewState["Container_UncheckedNormal"];

                // The fallback literal has to stay equal to the DefaultValue attribute above,
                // because designers and the property grid treat a value equal to DefaultValue as
                // unchanged; if the two drift apart, the property can show as modified when it was
                // never set.
                if (cont_unchecked_Normal != null)
                    return cont_unchecked_Normal.ToString();
                else
                    return "ob_iCCUN";
            }
            set
            {
                // The value is stored as given, with no trimming or checks; assigning null later
                // makes the getter return the default again.
                ViewState["Container_UncheckedNormal"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Unchecked Over State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCUO"),
        Bindable(true),
        Description("CSS Class for the Container - Unchecked Over State")
        ]
        public string Container_UncheckedOver
        {
            get
            {
                object cont_unchecked_Over = ViewState["Container_UncheckedOver"];

                if (cont_unchecked_Over != null)
                    return cont_unchecked_Over.ToString();
                else
                    return "ob_iCCUO";
            }
            set
            {
                // Each setter writes under the same key its getter reads; renaming one key without
                // the other would make the property always report its default.
                ViewState["Container_UncheckedOver"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Unchecked Focused State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCUF"),
        Bindable(true),
        Description("CSS Class for the Container - Unchecked Focused State")
        ]
        public string Container_UncheckedFocused
        {
            get
            {
                object cont_unchecked_Focused = ViewState["Container_UncheckedFocused"];

                if (cont_unchecked_Focused != null)
                    return cont_unchecked_Focused.ToString();
                else
                    return "ob_iCCUF";
            }
            set
            {
                ViewState["Container_UncheckedFocused"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Unchecked Disabled State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCUD"),
        Bindable(true),
        Description("CSS Class for the Container - Unchecked Disabled State")
        ]
        public string Container_UncheckedDisabled
        {
            get
            {
                object cont_unchecked_Disabled = ViewState["Container_UncheckedDisabled"];

                if (cont_unchecked_Disabled != null)
                    return cont_unchecked_Disabled.ToString();
                else
                    return "ob_iCCUD";
            }
            set
            {
                ViewState["Container_UncheckedDisabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Checked Normal State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCCN"),
        Bindable(true),
        Description("CSS Class for the Container - Checked Normal State")
        ]
        public string Container_CheckedNormal
        {
            get
            {
                // Checked-state classes sit under separate keys from the unchecked ones, so a page
                // can restyle one state without touching its counterpart.
                object cont_checked_Normal = ViewState["Container_CheckedNormal"];

                if (cont_checked_Normal != null)
                    return cont_checked_Normal.ToString();
                else
                    return "ob_iCCCN";
            }
            set
            {
                ViewState["Container_CheckedNormal"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Checked Over State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCCO"),
        Bindable(true),
        Description("CSS Class for the Container - Checked Over State")
        ]
        public string Container_CheckedOver
        {
            get
            {
                object cont_checked_Over = ViewState["Container_CheckedOver"];

                if (cont_checked_Over != null)
                    return cont_checked_Over.ToString();
                else
                    return "ob_iCCCO";
            }
            set
            {
                ViewState["Container_CheckedOver"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Checked Focused State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCCF"),
        Bindable(true),
        Description("CSS Class for the Container - Checked Focused State")
        ]
        public string Container_CheckedFocused
        {
            get
            {
                object cont_checked_Focused = ViewState["Container_CheckedFocused"];

                if (cont_checked_Focused != null)
                    return cont_checked_Focused.ToString();
                else
                    return "ob_iCCCF";
            }
            set
            {
                ViewState["Container_CheckedFocused"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Checked Disabled State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCCD"),
        Bindable(true),
        Description("CSS Class for the Container - Checked Disabled State")
        ]
        public string Container_CheckedDisabled
        {
            get
            {
                object cont_checked_Disabled = ViewState["Container_CheckedDisabled"];

                if (cont_checked_Disabled != null)
                    return cont_checked_Disabled.ToString();
                else
                    return "ob_iCCCD";
            }
            set
            {
                ViewState["Container_CheckedDisabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Partially Checked Normal State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCPCN"),
        Bindable(true),
        Description("CSS Class for the Container - Partially Checked Normal State")
        ]
        public string Container_PartiallyChecked
        {
            get
            {
                // Unlike its three siblings, this property's name and ViewState key carry no
                // Normal suffix, though its default class and its PN key in SerializeToJSON belong
                // to the normal look of the partially checked state.
                object cont_partiallyChecked = ViewState["Container_PartiallyChecked"];

                if (cont_partiallyChecked != null)
                    return cont_partiallyChecked.ToString();
                else
                    return "ob_iCCPCN";
            }
            set
            {
                ViewState["Container_PartiallyChecked"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Partially Checked Over State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCPCO"),
        Bindable(true),
        Description("CSS Class for the Container - Partially Checked Over State")
        ]
        public string Container_PartiallyCheckedOver
        {
            get
            {
                object cont_partiallyChecked_Over = ViewState["Container_PartiallyCheckedOver"];

                if (cont_partiallyChecked_Over != null)
                    return cont_partiallyChecked_Over.ToString();
                else
                    return "ob_iCCPCO";
            }
            set
            {
                ViewState["Container_PartiallyCheckedOver"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Partially Checked Focused State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCPCF"),
        Bindable(true),
        Description("CSS Class for the Container - Partially Checked Focused State")
        ]
        public string Container_PartiallyCheckedFocused
        {
            get
            {
                object cont_partiallyChecked_Focused = ViewState["Container_PartiallyCheckedFocused"];

                if (cont_partiallyChecked_Focused != null)
                    return cont_partiallyChecked_Focused.ToString();
                else
                    return "ob_iCCPCF";
            }
            set
            {
                ViewState["Container_PartiallyCheckedFocused"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the CSS Class for the container - Partially Checked Disabled State.
        /// </summary>
        [
        Category("CSS Settings"),
        DefaultValue("ob_iCCPCD"),
        Bindable(true),
        Description("CSS Class for the Container - Partially Checked Disabled State")
        ]
        public string Container_PartiallyCheckedDisabled
        {
            get
            {
                object cont_partiallyChecked_Disabled = ViewState["Container_PartiallyCheckedDisabled"];

                if (cont_partiallyChecked_Disabled != null)
                    return cont_partiallyChecked_Disabled.ToString();
                else
                    return "ob_iCCPCD";
            }
            set
            {
                ViewState["Container_PartiallyCheckedDisabled"] = value;
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Builds the client settings object by string concatenation in a fixed order: the four
        /// unchecked classes, then the four checked, then the four partially checked. Keys and
        /// values are wrapped in single quotes and inserted as they are, which gives the form of a
        /// JavaScript object literal.
        /// </summary>
        internal virtual string SerializeToJSON()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            // With no properties set, the finished string starts {'UN': 'ob_iCCUN','UO':
            // 'ob_iCCUO', with no space after each comma, and ends 'PD': 'ob_iCCPCD'}.
            sb.Append("'UN': '" + this.Container_UncheckedNormal + "',");
            sb.Append("'UO': '" + this.Container_UncheckedOver + "',");
            sb.Append("'UF': '" + this.Container_UncheckedFocused + "',");
            sb.Append("'UD': '" + this.Container_UncheckedDisabled + "',");
            sb.Append("'CN': '" + this.Container_CheckedNormal + "',");
            sb.Append("'CO': '" + this.Container_CheckedOver + "',");
            sb.Append("'CF': '" + this.Container_CheckedFocused + "',");
            sb.Append("'CD': '" + this.Container_CheckedDisabled + "',");
            // PN takes Container_PartiallyChecked, the property without a Normal suffix.
            sb.Append("'PN': '" + this.Container_PartiallyChecked + "',");
            sb.Append("'PO': '" + this.Container_PartiallyCheckedOver + "',");
            sb.Append("'PF': '" + this.Container_PartiallyCheckedFocused + "',");
            // The last pair has no trailing comma, which keeps the literal well formed; any entry
            // added after it needs a comma appended to this line.
            sb.Append("'PD': '" + this.Container_PartiallyCheckedDisabled + "'");
            sb.Append("}");

            // A fresh string is built on every call and nothing is cached, so a change to any
            // property shows up in the next call.
            return sb.ToString();
        }
        #endregion

    }
}
