// Plain stand-in (stubs/ManualService, compiled into the site, which serves it): the stand-in on 127.0.0.1 of the e-learning "Manual" web service that UserManualEntryBLL calls
// (ApplicationSettings.WSUrlManualsModule; the ManualService web reference: SOAP, http://tempuri.org/). It answers
// from the table UserManualEntries (db/modules/02-home.sql) through the map statements of Maps/UserManual.xml.
using System.Collections;
using System.Linq;
using System.Web.Services;
using IBatisNet.DataMapper;
using SupplyTrack.ManualService;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "ManualSoap", Namespace = "http://tempuri.org/")]
    public class ManualStandIn : WebService
    {
        /// <summary>The entries under a parent the user's rights (LstIdObject) and the culture, version and kind (video or file) allow.</summary>
        [WebMethod]
        public UserManualEntry[] selectChildEntries(UserManualEntryFinder obj)
        {
            return Query("SelectUserManualChildEntries", obj);
        }

        /// <summary>The entries whose ids are in LstIdUserManualEntry, in the finder's culture.</summary>
        [WebMethod]
        public UserManualEntry[] selectManualEntries(UserManualEntryFinder obj)
        {
            return Query("SelectUserManualEntries", obj);
        }

        static UserManualEntry[] Query(string statement, UserManualEntryFinder finder)
        {
            IList list = Mapper.Instance().QueryForList(statement, finder ?? new UserManualEntryFinder());
            return list.Cast<UserManualEntry>().ToArray();
        }
    }
}
