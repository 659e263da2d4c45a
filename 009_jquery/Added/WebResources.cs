using System.Web.UI;

// The script and style EasyMenu asks for by these names (see EasyMenu.Render); the project file embeds them under the same names.
[assembly: WebResource("DrameTec.EasyMenu_Pro.Resources.easy_menu_script.min.js", "text/javascript")]
[assembly: WebResource("DrameTec.EasyMenu_Pro.Resources.style.min.css", "text/css")]
