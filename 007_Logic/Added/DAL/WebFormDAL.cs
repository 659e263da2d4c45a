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

        /// <summary>The application's pages (the FormName filter of the user actions report).</summary>
        public System.Collections.Generic.IList<WebForm> SelectAllWebForms(WebForm arg)
        {
            return Map.QueryForList<WebForm>("SelectAllWebForms", arg);
        }
    }
}
