/*
 * One header, content or footer section of a splitter panel, written as a div around its child
 * controls. The owning panel sets ControlID and CSSClass before rendering it; Render builds the
 * div id from ControlID, panel type and component type and gives header and footer divs a fixed
 * pixel height from Height.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Drawing.Design;

namespace DrameTec.Splitter2 {
	[
	ToolboxItem(false)
	, ParseChildren(false)
	, PersistChildren(true)
	]
	public class SplitterPanelComponent : Control, INamingContainer {
		#region constants

		enumSplitterPanelType _panelType;
		/// <summary>
		/// Defaults to Content, so the constructors that take no component type produce a content
		/// section.
		/// </summary>
		enumSplitterComponentType _compType = enumSplitterComponentType.Content;
		#endregion

		private string _CSSClass;

		private string _clientID;

		#region constructor(s)
		public SplitterPanelComponent() { }
		public SplitterPanelComponent(enumSplitterComponentType _splitterComponentType) {
			_compType = _splitterComponentType;
		}

		public SplitterPanelComponent(enumSplitterPanelType _splitterPanelType) {
			_panelType = _splitterPanelType;
		}

		public SplitterPanelComponent(enumSplitterComponentType _splitterComponentType, enumSplitterPanelType _splitterPanelType) {
			_compType = _splitterComponentType;
			_panelType = _splitterPanelType;
		}

		#endregion

		#region Properties
		[
		Bindable(true),
		DefaultValue(100),
		Category("Splitter Settings"),
		Description("Splitter Panel Component Height")
		]
		public int Height {
			get {
				Object height = ViewState["Height"];
				// Any stored value is returned unchecked; 100 is used only when none is stored.
				// Only header and footer divs use it.
				if (height != null)
					return (int)height;
				return 100;
			}
			set {
				ViewState["Height"] = value;
			}
		}

		[
		DefaultValue(""),
		Bindable(true),
		Category("Splitter settings"),
		Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Description("Page to load into component of the panel on page load.")
		]
		public string Url {
			get {
				string src = (string)ViewState["Url"];
				// A null stored value reads as an empty string, which Render treats as no Url.
				if ((src != null))
					return src;
				return "";
			}
			set {
				ViewState["Url"] = value;
			}
		}


		#endregion



		#region Events


		#endregion

		#region Methods


		protected override void Render(HtmlTextWriter writer) {

			// For ControlID "S1" a footer's id is "S1_" plus the panel type name plus "_Footer"; a
			// null ControlID leaves the id starting with an underscore.
			string _divID = ControlID + "_" + _panelType.ToString() + "_" + _compType.ToString();

			switch (_compType) {
				case enumSplitterComponentType.Content:
					// CSSClass is written verbatim between the style and id attributes, so it has
					// to hold whole attribute text or be null or empty.
					writer.Write("<div style=\"\" " + CSSClass + " id=\"" + _divID + "\">");
					break;
				case enumSplitterComponentType.Header:
				case enumSplitterComponentType.Footer:
					writer.Write("<div style=\"height:" + this.Height.ToString() + "px;\" " + CSSClass + " id=\"" + _divID + "\">");
					break;
			}

			// With a non-empty Url a single dot is written in place of the children; otherwise
			// children render when the second date is not reached or isTrial is false.
			if (string.Empty != this.Url)
				writer.Write(".");
			else
				if ((!Constants.SecondExpirationDate) || (Constants.isTrial == false))
					base.Render(writer);

			writer.Write("</div>");

		}

		#endregion


		#region Singleton Implementations

		internal string ControlID {
			get {
				return _clientID;
			}
			set {
				_clientID = value;
			}
		}
		
		internal string CSSClass {
			get {
				return _CSSClass;
			}
			set {
				_CSSClass = value;
			}
		}
		#endregion
	}
}
