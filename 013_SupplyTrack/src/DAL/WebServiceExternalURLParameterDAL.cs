/*
 * Data access for WebServiceExternalURLParameter, which is also its own finder type; it overrides
 * nothing in GenericDAL except the select statement name.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WebServiceExternalURLParameterDAL : GenericDAL<WebServiceExternalURLParameter, int, WebServiceExternalURLParameter>
    {
        public WebServiceExternalURLParameterDAL() : base()
        {
            this.selectString = "SelectWebServiceExternalURLParameter";
        }
    }
}
