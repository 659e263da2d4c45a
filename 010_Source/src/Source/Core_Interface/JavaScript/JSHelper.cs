/*
 * Builds a browser script that creates a stylesheet link element and appends it to the first head
 * element of the page.
 */
using System.Text;

namespace Obout.Interface
{
    // Class JSHelper
	internal class JSHelper
	{
        public static string AddStyleSheet(string pathToCssFile) 
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("var tempStyleSheet=document.createElement('link');");
            sb.Append("tempStyleSheet.rel='stylesheet';");
            sb.Append("tempStyleSheet.type='text/css';");
            // The path is placed between double quotes exactly as passed in.
            sb.Append("tempStyleSheet.href=\"" + pathToCssFile + "\";");
            sb.Append("document.getElementsByTagName('head')[0].appendChild(tempStyleSheet);");
            return sb.ToString();
        }
	}
}
