/*
 * Declares the server controls of a page that derives from SupplyTrackPage: hidden fields, labels,
 * two buttons, an update panel and two generic HTML elements. Its load handler does nothing. The
 * click handler for btnNew catches SupplyTrackValidationException and shows the message that
 * getSupplyTrackErrorMessage returns for it in lblExceptions.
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
    /// <summary>
    /// Each protected field is tied by ID to a server control in the page markup, so renaming a
    /// field requires the same change there.
    /// </summary>
    public class Pag_CompleteInvoice : SupplyTrackPage
    {
        #region ProtectedVars

        protected HiddenField hdnFactura;
        protected HiddenField hdnUM;
        protected HiddenField hdnIdRecepcion;
        protected HiddenField hdnIdContract;
        protected HiddenField hdnInvoiceId;
        protected HiddenField hdnAuthorize;
        protected HiddenField hdnlblOrders;
        protected HiddenField hdnDateInvoice;
        protected Label lblP;
        protected HtmlGenericControl lblTitulo;
        protected Label lblExceptions;
        protected Button btnNew;
        protected HtmlInputButton btnSearch;
        protected UpdatePanel udpSummary;
        protected HtmlGenericControl labelInvoiceState;
        protected HtmlGenericControl lblInvoiceNumberHeaderData;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException ex)
            {
                // The raw exception text is passed through getSupplyTrackErrorMessage before
                // display, and any other exception type is not caught here and propagates.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
    }
}
