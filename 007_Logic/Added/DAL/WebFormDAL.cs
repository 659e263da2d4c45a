// Written for the build: the data access of the application's pages, that LogActionBLL looks up by name.
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WebFormDAL : GenericDAL<WebForm, int, WebFormFinder>
    {
        public WebFormDAL()
        {
            selectString = "SelectWebForm";
        }
    }
}
