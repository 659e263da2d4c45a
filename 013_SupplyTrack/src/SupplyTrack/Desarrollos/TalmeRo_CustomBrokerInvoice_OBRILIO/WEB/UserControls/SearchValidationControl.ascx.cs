/*
 * Event arguments that carry a selected id string, which defaults to empty rather than null.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.UserControls
{
    public class SearchValidationControlEventArgs : EventArgs
    {
        private string selectedId = string.Empty;
        public string SelectedId 
        {
            get { return selectedId; }
            set { selectedId = value; }
        }
    }
}
