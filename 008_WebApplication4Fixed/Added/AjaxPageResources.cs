using System.Web.UI;

// The client script of the AJAX page (alriLia) and its CallbackPanels: Callback.Render asks for it with
// GetWebResourceUrl(typeof(Callback), "DrameTec.Script.js"); the project file embeds it under this name.
[assembly: WebResource("DrameTec.Script.js", "text/javascript")]
