// The other Obout web controls SupplyTrack (013) imports: working replacements on the matching ASP.NET controls.
// ComboBox and ListBox render their items and read back the posted selection (IPostBackDataHandler of the base).
namespace Obout.ComboBox
{
    public class ComboBox : System.Web.UI.WebControls.DropDownList { }
}

namespace Obout.ListBox
{
    public class ListBox : System.Web.UI.WebControls.ListBox { }
}

namespace Obout.Window
{
    /// <summary>A floating window: renders its content in a panel.</summary>
    public class Window : System.Web.UI.WebControls.Panel { }
}

namespace Obout.SuperForm
{
    /// <summary>A record form: the DetailsView it extends.</summary>
    public class SuperForm : System.Web.UI.WebControls.DetailsView { }
}

namespace Obout.Splitter
{
    public class Splitter : System.Web.UI.WebControls.Panel { }
}

namespace Obout.Ajax.UI.TreeView
{
    public class Tree : System.Web.UI.WebControls.TreeView { }
}

namespace Obout.Ajax.UI.HTMLEditor
{
    /// <summary>An HTML editor: a multi-line text box holding the HTML.</summary>
    public class Editor : System.Web.UI.WebControls.TextBox
    {
        public Editor() { TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine; }
    }
}

namespace Obout.Ajax.UI.HTMLEditor.ToolbarButton
{
    public class MethodButton : System.Web.UI.WebControls.Button { }
}

// Namespaces of the older obout assemblies (obout_*_NET) that pages import without using their types.
namespace obout_ComboBox_NET { internal class NamespaceMarker { } }
namespace obout_Ajax_UI.HTMLEditor { internal class NamespaceMarker { } }
