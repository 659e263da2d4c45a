/*
 * Plain holder of four public option fields, with no methods or behavior of its own.
 */
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.Design;
namespace Dundas.Gauges.WebControl {
	internal class SerializerSettings {
		public string RootElementName = StringDecoder.a("");
		public bool IncludeDefaults = false;
		public bool UseListIndex;
		public bool ResetOnDeserialize;
	}
}
