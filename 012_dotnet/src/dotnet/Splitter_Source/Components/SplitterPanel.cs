/*
 * A child control for one panel of a vertical splitter, with header, content and footer components
 * and width settings kept in ViewState. Reading Header, Content or Footer creates the component
 * once and caches it in ViewState; OnInit's reads therefore build all three and add them to
 * Controls. Render copies the CSSDetails class strings and the enclosing naming container's
 * ClientID onto each component, then renders header, content and footer in that order.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.Splitter2 {
	[ToolboxItem(false)]
	[ParseChildren(true)]
	[PersistChildren(true)]
	[Browsable(false)]
	public class SplitterPanel : Control, INamingContainer {
		#region constants
		private CSSDetails _CSSDetails;
		/// <summary>
		/// Stays at the enum default with the parameterless constructor; it is copied into each
		/// component when first created and ends up in the component's div id.
		/// </summary>
		enumSplitterPanelType _panelType;
		#endregion

		#region constructor(s)
		public SplitterPanel() { }

		public SplitterPanel(enumSplitterPanelType _splitterPanelType) {
			_panelType = _splitterPanelType;
		}
		#endregion

		#region Properties

		[Bindable(true)]
		[DefaultValue(200)]
		[Category("Splitter settings")]
		[Description("Default width of the panel.")]
		public int WidthDefault {
			get {
				Object width = ViewState["WidthDefault"];
				// Unset or negative stored widths fall back to 200, so storing -1 reads back as
				// 200.
				if (width != null && ((int)width) >= 0)
					return (int)width;
				return 200;
			}
			set {
				ViewState["WidthDefault"] = value;
			}
		}

		[Bindable(true)]
		[DefaultValue(-1)]
		[Category("Splitter settings")]
		[Description("Minimum width of the panel. The other panel takes up remaining width.")]
		public int WidthMin {
			get {
				Object width = ViewState["WidthMin"];
				// Returns whatever is stored, negative values included; -1 is what an unset value
				// reads as.
				if (width != null)
					return (int)width;
				return -1;
			}
			set {
				ViewState["WidthMin"] = value;
			}
		}

		[Bindable(true)]
		[DefaultValue(-1)]
		[Category("Splitter settings")]
		[Description("Maximum width of the panel. The other panel takes up remaining width.")]
		public int WidthMax {
			get {
				Object width = ViewState["WidthMax"];
				if (width != null)
					return (int)width;
				return -1;
			}
			set {
				ViewState["WidthMax"] = value;
			}
		}
		#endregion

		protected override void Render(HtmlTextWriter writer) {

			// Assigning class and ControlID immediately before RenderControl means a CSSDetails
			// change made any time before render still takes effect.
			this.Header.CSSClass = this.CSSDetails.CSSPanelHeader;
			this.Header.ControlID = this.NamingContainer.ClientID;
			this.Header.RenderControl(writer);

			this.Content.CSSClass = this.CSSDetails.CSSPanelContent;
			this.Content.ControlID = this.NamingContainer.ClientID;
			this.Content.RenderControl(writer);

			this.Footer.CSSClass = this.CSSDetails.CSSPanelFooter;
			this.Footer.ControlID = this.NamingContainer.ClientID;
			this.Footer.RenderControl(writer);
		}

		protected override void OnInit(EventArgs e) {

			if (this.Header != null)
				this.Controls.Add(this.Header);
			this.Controls.Add(this.Content);
			if (this.Footer != null)
				this.Controls.Add(this.Footer);

			base.OnInit(e);
		}


		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public SplitterPanelComponent Header {
			get {
				// First read creates the header component with this panel's type and caches it, so
				// later reads return the same object.
				if (this.ViewState["PanelHeader"] == null)
					this.ViewState["PanelHeader"] = new SplitterPanelComponent(enumSplitterComponentType.Header, _panelType);
				return (SplitterPanelComponent)this.ViewState["PanelHeader"];
			}
		}

		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public SplitterPanelComponent Content {
			get {
				if (this.ViewState["PanelContent"] == null)
					this.ViewState["PanelContent"] = new SplitterPanelComponent(_panelType);
				return (SplitterPanelComponent)this.ViewState["PanelContent"];
			}
		}

		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public SplitterPanelComponent Footer {
			get {
				if (this.ViewState["PanelFooter"] == null)
					this.ViewState["PanelFooter"] = new SplitterPanelComponent(enumSplitterComponentType.Footer, _panelType);
				return (SplitterPanelComponent)this.ViewState["PanelFooter"];
			}
		}


		internal string HeaderUrl {
			get {
				return this.Header.Url;
			}
		}
		internal string ContentUrl {
			get {
				return this.Content.Url;
			}
		}
		internal string FooterUrl {
			get {
				return this.Footer.Url;
			}
		}


		internal CSSDetails CSSDetails {
			get {
				return _CSSDetails;
			}
			set {
				_CSSDetails = value;
			}
		}

		/// <summary>
		/// Matches the WidthDefault fallback condition: true only for a stored non-negative value,
		/// so a stored -1 gives false.
		/// </summary>
		internal bool IsWidthDefaultSet {
			get {
				Object width = ViewState["WidthDefault"];
				if (width != null && ((int)width) >= 0)
					return true;
				return false;
			}
		}
	}
}
