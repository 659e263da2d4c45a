/*
 * Points the generic data layer for web service external parameters at one named select statement.
 */
using System.Web;

namespace SupplyTrack.DAL
{
    public class WebServiceExternalParameterDAL : GenericDAL<Objects.WebServiceExternalParameter, int, Objects.WebServiceExternalParameter>
    {
        public WebServiceExternalParameterDAL()
        {
            selectString = "SelectWebServiceExternalParameter";
        }
    }
}
