using System.Web;
using Brimelor.CoreFramework.Logging;
using SupplyTrack.DAL;
namespace SupplyTrack.Objects
{
    public class CatServiceType : Catalog
    {
        protected int idTransportMode = -1;
        protected int idCompany = -1;

        /// <summary>
        /// Gets or Sets the IdCompany value
        /// </summary>
        public int IdCompany
        {
            get { return idCompany > 0 ? idCompany : -1; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Gets or Sets the IdTransportMode value
        /// </summary>
        public int IdTransportMode
        {
            get { return idTransportMode > 0 ? idTransportMode : -1; }
            set { idTransportMode = value; }
        }
    }
}
