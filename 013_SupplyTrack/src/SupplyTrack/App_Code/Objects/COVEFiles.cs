/*
 * Carries one record that pairs a COVE file id and an invoice id with the XML text sent and the
 * XML response, through plain get/set properties.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public class COVEFiles
    {
        public int IdCOVEFile
        {
            get
            {
                return idCOVEFile;
            }
            set
            {
                idCOVEFile = value;
            }
        }

        public int IdFactura
        {
            get
            {
                return idFactura;
            }
            set
            {
                idFactura = value;
            }
        }

        public string XMLSent
        {
            get
            {
                return _XMLSent;
            }
            set
            {
                _XMLSent = value;
            }
        }

        public string XMLResponse
        {
            get
            {
                return _XMLResponse;
            }
            set
            {
                _XMLResponse = value;
            }
        }

        /// <summary>
        /// Ids default to -1 until assigned, while both XML texts start as null, so readers must
        /// allow for null until a value is set.
        /// </summary>
        private int idCOVEFile = -1;
        private int idFactura = -1;
        private string _XMLSent = null;
        private string _XMLResponse = null;
    }
}
