using System.Web.UI;

// The script and images Splitter and HorizontalSplitter ask for by these names (see their Render); the project file
// embeds Added/Resources/* under the same names.
[assembly: WebResource("DrameTec.Splitter2.Resources.oboutSplitter2.js", "text/javascript")]
[assembly: WebResource("DrameTec.Splitter2.Resources.pixel.gif", "image/gif")]
[assembly: WebResource("DrameTec.Splitter2.Resources.arrow_left.gif", "image/gif")]
[assembly: WebResource("DrameTec.Splitter2.Resources.arrow_right.gif", "image/gif")]
[assembly: WebResource("DrameTec.Splitter2.Resources.arrow_top.gif", "image/gif")]
[assembly: WebResource("DrameTec.Splitter2.Resources.arrow_bottom.gif", "image/gif")]
[assembly: WebResource("DrameTec.Splitter2.Resources.dividerHorizontal.gif", "image/gif")]
[assembly: WebResource("DrameTec.Splitter2.Resources.dividerVertical.gif", "image/gif")]
