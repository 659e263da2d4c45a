using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Web;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

namespace DrameTec.Splitter2
{
    public enum enumSplitterPanelType
    {
        LeftP, RightP
    }

    public enum SeverityLevel
    {
        /// <summary>
        /// This errors cannot be recovered from and are fatal errors (like installing the control in a wrong way)
        /// </summary>
        Fatal,
        /// <summary>
        /// This a critical properties error, but the control can proceeed with default values
        /// </summary>
        Critical,
        /// <summary>
        /// Information
        /// </summary>
        Information
    }

    public enum enumSplitterComponentType
    {
        Header,
        Content,
        Footer
    }

    public enum HorizontalPanelResizableType
    {
        top, bottom
    }

    public enum VerticalPanelResizableType
    {
        left, right
    }

    public enum HorizontalCollapsePanelType
    {
        none, top, bottom
    }

    public enum VerticalCollapsePanelType
    {
        none, left, right
    }

    public enum HorizontalHideBeforeLoadType
    {
        none, both, top, bottom
    }

    public enum VerticalHideBeforeLoadType
    {
        none, both, left, right
    }
}
