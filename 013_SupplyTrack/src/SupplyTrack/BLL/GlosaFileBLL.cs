/*
 * Adds to the generic GlosaFile BLL a query for the latest glosa files of the logged-in company,
 * where a GlosaFile object serves as the finder.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.BLL
{
    public class GlosaFileBLL : SupplyTrack.BLL.GenericBLL<SupplyTrack.Objects.GlosaFile, SupplyTrack.DAL.GlosaFileDAL, int, SupplyTrack.Objects.GlosaFile>
    {
        public GlosaFileBLL(SupplyTrack.Objects.LoginInfo li) : base(li) { }

        /// <summary>
        /// Selects the latest glosa files for the current company
        /// </summary>
        public System.Collections.Generic.IList<SupplyTrack.Objects.GlosaFile> GetLatest()
        {
            SupplyTrack.DAL.GlosaFileDAL dal = new SupplyTrack.DAL.GlosaFileDAL();
            SupplyTrack.Objects.GlosaFile finder = new SupplyTrack.Objects.GlosaFile();

            // Only IdCompany is set on the finder, taken from this BLL's login context, and the
            // DAL then runs on this BLL's mapper.
            finder.IdCompany = this.idCompany;

            dal.Map = this.mapper;
            return dal.SelectLatest(finder);
        }

    }
}
