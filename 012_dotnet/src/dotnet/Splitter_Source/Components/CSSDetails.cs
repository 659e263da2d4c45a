/*
 * Groups the CSS class strings a panel hands to its header, content and footer components at
 * render time.
 */
namespace DrameTec.Splitter2 {
	/// <summary>
	/// As a struct it is copied on each read, so change it by assigning a whole new value.
	/// </summary>
	internal struct CSSDetails {
		private string _CSSPanelHeader;
		public string CSSPanelHeader {
			get {
				return _CSSPanelHeader;
			}
			set {
				_CSSPanelHeader = value;
			}
		}

		private string _CSSPanelContent;
		public string CSSPanelContent {
			get {
				return _CSSPanelContent;
			}
			set {
				_CSSPanelContent = value;
			}
		}

		private string _CSSPanelFooter;
		public string CSSPanelFooter {
			get {
				return _CSSPanelFooter;
			}
			set {
				_CSSPanelFooter = value;
			}
		}

	}
}
