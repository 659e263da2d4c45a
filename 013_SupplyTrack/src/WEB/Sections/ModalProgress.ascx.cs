/*
 * Backs a modal progress popup: it supplies the ProcesandoEspere string from the application
 * resources and two handler strings that the hosting page can set.
 */
using System.Configuration;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Resources;

namespace SupplyTrack.WEB.Sections {
    public partial class ModalProgress : System.Web.UI.UserControl {
        /// <summary>
        /// Created on first access from the AppStrings setting and reused for the life of this
        /// control instance.
        /// </summary>
        private ResourceManager _resourceManager;
        public ResourceManager ResourceManager {
            get {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager(
                        ConfigurationSettings.AppSettings["AppStrings"],
                        Assembly.GetExecutingAssembly());
                return _resourceManager;
            }
        }

        public string LoadingString {
            get {
                return this.ResourceManager.GetString("ProcesandoEspere");
            }
        }

        public string AfterInitHandler { get; set; }
        public string AfterEndHandler { get; set; }

    }
}
