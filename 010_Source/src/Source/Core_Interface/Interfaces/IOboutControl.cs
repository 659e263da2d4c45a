using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface.Interfaces
{
    public interface IOboutControl
    {
        string FolderStyle { get; set; }
        bool StyleSheetReferenceAdded { get; set; }
        
        bool HasChildControlsCreated { get; }
        
        /// <summary>
        /// Trigger the rendering of the child controls if they haven't been rendered.
        /// </summary>
        void ForceCreateChildControls();
        string CreateClientScript(bool createOnlyClientObject);

        string LinkToEmbeddedStyleSheet { get; }
        System.Collections.Hashtable AvailableClientIds { get; }
        List<System.Web.UI.HtmlControls.HtmlLink> HtmlLinksAddedToHead { get; }

        OboutDiv Container { get; }

        //These two properties are used specifically in the control rendering, but only in the case of rendering in a grid with callback
        Literal ScriptContainerContent { get; set; }
        ScriptManagerHelper ScriptManager { get; set; }
    }
}
