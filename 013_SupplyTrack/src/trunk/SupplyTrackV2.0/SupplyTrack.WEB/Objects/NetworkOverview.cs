/*
 * Plain data holder for a document count, a country code and a document type, exposed through
 * properties over protected fields.
 */
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web.Services;
using SupplyTrack.WEB;
using System.Drawing.Imaging;

namespace SupplyTrack.Objects {
    public class NetworkOverview {

        public int DocumentQty {

            get { return documentQty; }
            set { documentQty = value; }
        
        }

        public string IsoContry {

            get { return isoContry; }
            set { isoContry = value; }

        }

        public int DocType {

            get { return doctype; }
            set { doctype = value; }
        }

        /// <summary>
        /// The defaults are -1, -1 and an empty string until a setter runs.
        /// </summary>
        protected int doctype = -1;
        protected int documentQty = -1;
        protected string isoContry = string.Empty;    
    }
}
