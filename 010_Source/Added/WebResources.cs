using System.Web.UI;

// The scripts, styles and images the Interface controls ask for by these names; the project file embeds them under the same names.
[assembly: WebResource("Obout.Interface.OboutCore.resources.scripts.OboutCore.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutCore.resources.scripts.OboutControlFactory.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutButton.resources.scripts.OboutButton.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutCheckBox.resources.scripts.OboutCheckBox.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutRadioButton.resources.scripts.OboutRadioButton.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutDropDownList.resources.scripts.OboutDropDownList.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutImageButton.resources.scripts.OboutImageButton.min.js", "text/javascript")]
[assembly: WebResource("Obout.Interface.OboutButton.resources.styles.black_glass.style.css", "text/css")]
[assembly: WebResource("Obout.Interface.OboutButton.resources.styles.black_glass.button.png", "image/png")]
[assembly: WebResource("Obout.Interface.OboutCheckBox.resources.styles.black_glass.style.css", "text/css")]
[assembly: WebResource("Obout.Interface.OboutCheckBox.resources.styles.black_glass.CheckBox.png", "image/png")]
[assembly: WebResource("Obout.Interface.OboutRadioButton.resources.styles.black_glass.style.css", "text/css")]
[assembly: WebResource("Obout.Interface.OboutRadioButton.resources.styles.black_glass.Radio.png", "image/png")]
[assembly: WebResource("Obout.Interface.OboutDropDownList.resources.styles.black_glass.style.css", "text/css")]
[assembly: WebResource("Obout.Interface.OboutDropDownList.resources.styles.black_glass.horizontal.png", "image/png")]
[assembly: WebResource("Obout.Interface.OboutDropDownList.resources.styles.black_glass.vertical.png", "image/png")]
