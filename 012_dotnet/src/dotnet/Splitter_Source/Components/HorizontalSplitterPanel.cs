/*
 * A child control for one panel of a horizontal splitter, holding header, content and footer
 * components and height settings kept in ViewState. The Header, Content and Footer getters create
 * their component on first read and cache it in ViewState, so the reads in OnInit build all three
 * and add them as children. At render the CSSDetails value and the enclosing naming container's
 * ClientID are pushed onto each component before it writes itself, in header, content, footer
 * order.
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
	public class HorizontalSplitterPanel : System.Web.UI.Control, INamingContainer {
		#region constants
		private CSSDetails _CSSDetails;
		/// <summary>
		/// Left at the enum default when the parameterless constructor is used; copied into each
		/// component when that component is first created, and from there into its div id.
		/// </summary>
		enumSplitterPanelType _panelType;
		#endregion

		#region constructor(s)
		public HorizontalSplitterPanel() { }

		public HorizontalSplitterPanel(enumSplitterPanelType _splitterPanelType) {
			_panelType = _splitterPanelType;
		}
		#endregion

		#region Properties

		[Bindable(true)]
		[DefaultValue(200)]
		[Category("Horizontal Splitter settings")]
		[Description("Default height of the panel.")]
		public int HeightDefault {
			get {
				// A missing or negative stored value falls back to 200; for example a stored -5
				// reads as 200.
				Object width = ViewState["HeightDefault"];
				if (width != null && ((int)width) >= 0)
					return (int)width;
				return 200;
			}
			set {
				ViewState["HeightDefault"] = value;
			}
		}

		[Bindable(true)]
		[DefaultValue(-1)]
		[Category("Horizontal Splitter settings")]
		[Description("Minimum height of the panel. The other panel takes up remaining width.")]
		public int HeightMin {
			get {
				Object width = ViewState["HeightMin"];
				// No range check here: any stored value, negative included, is returned as is, and
				// -1 marks the unset state.
				if (width != null)
					return (int)width;
				return -1;
			}
			set {
				ViewState["HeightMin"] = value;
			}
		}

		[Bindable(true)]
		[DefaultValue(-1)]
		[Category("Horizontal Splitter settings")]
		[Description("Maximum height of the panel. The other panel takes up remaining width.")]
		public int HeightMax {
			get {
				Object width = ViewState["HeightMax"];
				if (width != null)
					return (int)width;
				return -1;
			}
			set {
				ViewState["HeightMax"] = value;
			}
		}
		#endregion

		protected override void Render(HtmlTextWriter writer) {

			// Class and ControlID are assigned just before each RenderControl, so every component
			// sees the values current at render time rather than those at init.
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
				// Created lazily and cached under PanelHeader, so every later read returns the
				// same instance.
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
		/// Uses the same test as the HeightDefault fallback: true only when a non-negative value is
		/// stored, so a stored -5 reports false.
		/// </summary>
		internal bool IsHeightDefaultSet {
			get {
				Object width = ViewState["HeightDefault"];
				if (width != null && ((int)width) >= 0)
					return true;
				return false;
			}
		}
	}
}
