/*
 * Stores one ITN processing record for a partial shipment: a text body plus the response log,
 * response file name and response file text, as plain properties with no logic.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects
{
    public class ITNProcess
    {
        /// <summary>
        /// There are no initializers here, so both ids start at 0 and all four strings at null,
        /// unlike the classes in this namespace that default ids to -1.
        /// </summary>
        private int idITNProcess;
        /// <summary>
        /// Links the record to its partial shipment; nothing checks the value.
        /// </summary>
        private int idPartialShipment;
        private string mainx30Text;
        private string iTNResponseLog;
        private string iTNResponseFileName;
        private string iTNResponseFileText;

        public int IdITNProcess
        {
            get { return this.idITNProcess; }
            set { this.idITNProcess = value; }
        }

        public int IdPartialShipment
        {
            get { return this.idPartialShipment; }
            set { this.idPartialShipment = value; }
        }

        public string Mainx30Text
        {
            get { return this.mainx30Text; }
            set { this.mainx30Text = value; }
        }

        public string ITNResponseLog
        {
            get { return this.iTNResponseLog; }
            set { this.iTNResponseLog = value; }
        }

        public string ITNResponseFileName
        {
            get { return this.iTNResponseFileName; }
            set { this.iTNResponseFileName = value; }
        }

        public string ITNResponseFileText
        {
            get { return this.iTNResponseFileText; }
            set { this.iTNResponseFileText = value; }
        }
    }
}
