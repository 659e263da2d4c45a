/*
 * Code-behind for a page that derives directly from System.Web.UI.Page, not from SupplyTrackPage.
 * Its handler names match the buttons declared for the page. Page_Load, setControlsAtributes and
 * every click handler have empty bodies, and each click handler wraps an empty try block in a
 * catch of a SupplyTrack exception type. As a result, a postback from any of these buttons runs no
 * server code of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Net.Mail;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class SelectMaxMinEvent : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #region Methods
        /// <summary>
        /// Catches SupplyTrackValidationException, whereas the other handlers catch
        /// SupplyTrackException.
        /// </summary>
        protected void btnClearFileds_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException)
            {
            }
        }
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch(SupplyTrackException)
            {
            }
        }
        /// <summary>
        /// The parameter is named sendes; parameter names play no part in event wiring.
        /// </summary>
        protected void btnValidatePart_Click(object sendes, EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackException)
            {
            }
        }

        protected void btnValidateOriginLocation_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackException)
            {
            }
        }

        /// <summary>
        /// The OnClick value in the markup must match this method name exactly as spelled here.
        /// </summary>
        protected void btnVlidateDestinationLocation_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackException)
            {
            }
        }

        protected void btnSearchMM_Click(object sender, EventArgs e)
        {

            try
            {
            }
            catch (SupplyTrackException)
            {
            }
        }
        #endregion

        #region Auxiliars
        private void setControlsAtributes()
        {
        }
        #endregion
    }
}
