using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface
{
	public class OboutDropDownListCssSettings : OboutPersistentObject
	{
		#region Properties
		/// <summary>
		/// Gets or sets the CSS Class for the top container - Normal state.
		/// </summary>
		[
		Category("CSS Settings"),
		DefaultValue("ob_iDdlITCN"),
		Bindable(true),
		Description("CSS Class for the top container - Normal state")
		]
		public virtual string TopContainer_Normal {
			get {
				object topCont_normal = ViewState["TopContainer_Normal"];

				if (topCont_normal != null)
					return topCont_normal.ToString();
				else
					return "ob_iDdlITCN";
			}
			set {
				ViewState["TopContainer_Normal"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the top container - Over state.
		/// </summary>
		[
		Category("CSS Settings"),
		DefaultValue("ob_iDdlITCO"),
		Bindable(true),
		Description("CSS Class for the top container - Over state")
		]
		public virtual string TopContainer_Over {
			get {
				object topCont_over = ViewState["TopContainer_Over"];

				if (topCont_over != null)
					return topCont_over.ToString();
				else
					return "ob_iDdlITCO";
			}
			set {
				ViewState["TopContainer_Over"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the top container - ActiveClosed state.
		/// </summary>
		[
		Category("CSS Settings"),
		DefaultValue("ob_iDdlITCAC"),
		Bindable(true),
		Description("CSS Class for the top container - ActiveClosed state")
		]
		public virtual string TopContainer_ActiveClosed {
			get {
				object topCont_activeClosed = ViewState["TopContainer_ActiveClosed"];

				if (topCont_activeClosed != null)
					return topCont_activeClosed.ToString();
				else
					return "ob_iDdlITCAC";
			}
			set {
				ViewState["TopContainer_ActiveClosed"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the top container - ActiveOpen state.
		/// </summary>
		[
		Category("CSS Settings"),
		DefaultValue("ob_iDdlITCAO"),
		Bindable(true),
		Description("CSS Class for the top container - ActiveOpen state")
		]
		public virtual string TopContainer_ActiveOpen {
			get {
				object topCont_activeOpen = ViewState["TopContainer_ActiveOpen"];

				if (topCont_activeOpen != null)
					return topCont_activeOpen.ToString();
				else
					return "ob_iDdlITCAO";
			}
			set {
				ViewState["TopContainer_ActiveOpen"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the top container - Disabled state.
		/// </summary>
		[
		Category("CSS Settings"),
		DefaultValue("ob_iDdlITCD"),
		Bindable(true),
		Description("CSS Class for the top container - Disabled state")
		]
		public virtual string TopContainer_Disabled {
			get {
				object cont_disabled = ViewState["TopContainer_Disabled"];

				if (cont_disabled != null)
					return cont_disabled.ToString();
				else
					return "ob_iDdlITCD";
			}
			set {
				ViewState["TopContainer_Disabled"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the input element.
		/// </summary>
		[
		Category("CSS Settings"),
		DefaultValue("ob_iDdlIE"),
		Bindable(true),
		Description("CSS Class for the Input Element")
		]
		public virtual string InputElement {
			get {
				object input = ViewState["InputElement"];

				if (input != null)
					return input.ToString();
				else
					return "ob_iDdlIE";
			}
			set {
				ViewState["InputElement"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the left side of the top container.
		/// </summary>
		[
		Category("CSS Settings"),
		Bindable(true),
		Description("CSS Class for the Left Side of the Top Container")
		]
		[DefaultValue("ob_iDdlTL")]
		public virtual string TopContainer_LeftSide {
			get {
				object left = ViewState["TopContainer_LeftSide"];

				if (left != null)
					return left.ToString();
				else
					return "ob_iDdlTL";
			}
			set {
				ViewState["TopContainer_LeftSide"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the content of the top container.
		/// </summary>
		[
		Category("CSS Settings"),
		Bindable(true),
		Description("CSS Class for the Content of the Top Container")
		]
		[DefaultValue("ob_iDdlTC")]
		public virtual string TopContainer_Content {
			get {
				object cont = ViewState["TopContainer_Content"];

				if (cont != null)
					return cont.ToString();
				else
					return "ob_iDdlTC";
			}
			set {
				ViewState["TopContainer_Content"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the right side of the top container.
		/// </summary>
		[
		Category("CSS Settings"),
		Bindable(true),
		Description("CSS Class for the Right Side of the Top Container")
		]
		[DefaultValue("ob_iDdlTR")]
		public virtual string TopContainer_RightSide {
			get {
				object right = ViewState["TopContainer_RightSide"];

				if (right != null)
					return right.ToString();
				else
					return "ob_iDdlTR";
			}
			set {
				ViewState["TopContainer_RightSide"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the CSS Class for the items container.
		/// </summary>
		[
		Category("CSS Settings"),
		Bindable(true),
		Description("CSS Class for the Items Container")
		]
		[DefaultValue("ob_iDdlIC")]
		public virtual string ItemsContainer {
			get {
				object ic = ViewState["ItemsContainer"];

				if (ic != null)
					return ic.ToString();
				else
					return "ob_iDdlIC";
			}
			set {
				ViewState["ItemsContainer"] = value;
			}
		}
		#endregion

		#region Serialization
		public virtual string SerializeToJSON()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("{");
			sb.Append("'N': '" + this.TopContainer_Normal + "',");
			sb.Append("'O': '" + this.TopContainer_Over + "',");
			sb.Append("'AC': '" + this.TopContainer_ActiveClosed + "',");
			sb.Append("'AO': '" + this.TopContainer_ActiveOpen + "',");
			sb.Append("'D': '" + this.TopContainer_Disabled + "'");
			sb.Append("}");

			return sb.ToString();
		}
		#endregion


	}
}
