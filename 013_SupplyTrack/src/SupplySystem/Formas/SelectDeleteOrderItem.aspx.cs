/*
 * Defines a page that derives directly from System.Web.UI.Page rather than SupplyTrackPage. It
 * holds only its form control field and an empty load handler, so the markup renders without
 * code-behind logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Resources;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Common;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public class SelectDeleteOrderItem : System.Web.UI.Page
    {
        #region ProtectedVars
        
        /// <summary>
        /// Bound by ID to the page's server form element in the markup.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
