using System.Web;
using SupplyTrack.DAL;
namespace SupplyTrack.Objects
{
    public class BLSurchargesFinder
    {
        protected int idBL = -1;
        protected string transportType = string.Empty;
        protected int idServiceDetail = -1;


        public BLSurchargesFinder()
        {

        }

        /// <summary>
        /// Gets or sets the IdBL value
        /// </summary>
        public int IdBL
        {
            get { return idBL; }
            set { idBL = value; }
        }
        /// <summary>
        /// Gets or sets the TransportType value
        /// </summary>
        public string TransportType
        {
            get { return transportType; }
            set { transportType = value; }
        }
        /// <summary>
        /// Gets or sets the idServiceDetail value
        /// </summary>
        public int IdServiceDetail
        {
            get { return idServiceDetail; }
            set { idServiceDetail = value; }
        }
    }
}
