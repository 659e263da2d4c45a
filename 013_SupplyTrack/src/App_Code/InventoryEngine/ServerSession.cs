/*
 * Gives each session object its own database connection, built once from the application's
 * configured connection string when the session is constructed and afterwards exposed only for
 * reading.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Brimelor.Shared.ORM.DataAccess;
using Brimelor.Shared.ORM.BusinessLogic;
using Brimelor.Shared.ORM.Context;

using SupplyTrack.Tools;

namespace SupplyTrack.InventoryEngine
{
    public class ServerSession : GenericSession
    {
        private readonly DataConnection connection;

        public ServerSession()
        {
            // Runs on every construction, so two ServerSession instances never share a
            // DataConnection; because the field is readonly, the connection cannot be replaced
            // after this point.
            this.connection = new DataConnection(ApplicationSettings.ConnectionString);
        }

        public DataConnection Connection
        {
            get { return connection; }
        }
    }
}
