/*
 * Shows a list of transport documents that can be picked from. Each property reads one
 * query-string parameter and turns it into a typed value. On the first request,
 * loadGridTransportDocument copies those values into a DocumentoTransporteFinder, runs
 * DocumentoTransporteBLL.Select and fills the Obout grid. The filterParam parameter becomes the
 * grid's own filter expression. Page_Load first sets the thread culture from the session, so the
 * query and the grid formatting run under the user's culture.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Resources;
    using System.Reflection;
    using System.Globalization;
    using System.Threading;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;
    using Obout.Grid;
    using SupplyTrack.Objects.Others;
    using SupplyTrack.Exceptions;

    public partial class Pop_SearchBillOfLading : SupplyTrackPage
    {
        /// <summary>
        /// Built on every Page_Load from the resource base name in the AppStrings app setting, and
        /// looked up in the executing assembly.
        /// </summary>
        protected ResourceManager locRM;

        #region Propierties

        protected int IdCompany
        {
            // A missing IdCompany parameter gives -1, which goes to the finder unchanged; a value
            // that is present but not numeric makes int.Parse throw.
            get { return int.Parse(Request.QueryString["IdCompany"] ?? "-1"); }
        }

        protected int IdInsurance
        {
            get { return int.Parse(Request.QueryString["IdInsurance"] ?? "-1"); }
        }

        protected bool? NotRelatedToInsurance
        {
            // Returns null when the parameter is absent, so the finder can tell "no preference"
            // apart from false; any text other than a boolean makes bool.Parse throw.
            get { return Request.QueryString["NotRelatedToInsurance"] == null ? default(bool?) : bool.Parse(Request.QueryString["NotRelatedToInsurance"]); }
        }

        protected bool PackingList
        {
            get { return bool.Parse(Request.QueryString["PackingList"] ?? bool.FalseString); }
        }

        /// <summary>
        /// Unlike the other flags, a missing Activo parameter means true, so active documents are
        /// listed by default.
        /// </summary>
        protected bool Active
        {
            get { return bool.Parse(Request.QueryString["Activo"] ?? bool.TrueString); }
        }

        protected int IdTransportSupplier
        {
            // The query key is IdTransportista; a missing key gives -1, as with IdCompany.
            get { return int.Parse(Request.QueryString["IdTransportista"] ?? "-1"); }
        }

        protected bool NotRelated
        {
            get { return bool.Parse(Request.QueryString["NoRelacionados"] ?? bool.FalseString); }
        }

        protected bool NotRelatedFull
        {
            get { return bool.Parse(Request.QueryString["NoRelacionadosFull"] ?? bool.FalseString); }
        }

        protected bool Surcharges
        {
            get { return bool.Parse(Request.QueryString["Surcharges"] ?? bool.FalseString); }
        }

        protected string PaymentType
        {
            get { return Request.QueryString["PaymentType"] ?? string.Empty; }
        }

        protected bool? AvailableToRelateToSCM
        {
            get
            {
                bool availableToRelateToSCM;

                // TryParse turns an absent or unparseable value into null instead of an exception,
                // unlike NotRelatedToInsurance above.
                if (bool.TryParse(Request.QueryString["AvailableToRelateToSCM"] ?? string.Empty, out availableToRelateToSCM)) return availableToRelateToSCM;

                return null;
            }
        }

        protected int IdSCMInvoiceException
        {
            get
            {
                int idSCMInvoiceException; int.TryParse(Request.QueryString["IdSCMInvoiceException"] ?? "-1", out idSCMInvoiceException);

                // Zero, negative or unparseable input all collapse to -1: "0" or "abc" leave 0
                // from TryParse and return -1, while "12" returns 12.
                return (idSCMInvoiceException > 0 ? idSCMInvoiceException : -1);
            }
        }

        protected string FilterExpression
        {
            get
            {
                string where = string.Empty;
                if (Request.QueryString["filterParam"] == null) return string.Empty;
                where = "Guia1 like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                return where;
            }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both the culture and the UI culture come from Session["culture"] before any parsing,
            // querying or resource lookup is done.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {                
                // Runs only on the first request. Postbacks do not query the documents again.
                this.loadGridTransportDocument();
            }
        }

        private void loadGridTransportDocument() 
        {   
            // The filter expression is given to the grid before it is filled, so the prefix filter
            // applies to the rows that FillOboutGrid binds.
            this.grdTransportDocuments.FilterExpression = this.FilterExpression;
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            DocumentoTransporteBLL _blldocumento = new DocumentoTransporteBLL(objLoginInfo);
            DocumentoTransporteFinder objfinder = new DocumentoTransporteFinder();

            objfinder.IdDestinationLocation = int.Parse(Request.QueryString["idLocation"] ?? "-1");
            // PendingForWMS is true whenever a WMS parameter is present, whatever its value,
            // including an empty one.
            objfinder.PendingForWMS = !(Request.QueryString["WMS"] == null);
            objfinder.Culture = objLoginInfo.Culture;
            objfinder.IdCompania = this.IdCompany;

            objfinder.IdInsurance = this.IdInsurance;
            objfinder.NotRelatedToInsurance = this.NotRelatedToInsurance;
            objfinder.PackingList = this.PackingList;
            objfinder.Activo = this.Active;
            objfinder.IdTransportista = this.IdTransportSupplier;
            objfinder.NoRelacionadosFull = this.NotRelatedFull;
            objfinder.Surcharges = this.Surcharges;
            objfinder.NoRelacionados = this.NotRelated;
            objfinder.PaymentType = this.PaymentType;
            objfinder.AvailableToRelateToSCM = this.AvailableToRelateToSCM;
            objfinder.IdSCMInvoiceException = this.IdSCMInvoiceException;
            IList<DocumentoTransporte> list = new List<DocumentoTransporte>();
            try
            {
               // This replaces the empty list. If Select throws, the grid is never filled.
               list = _blldocumento.Select(objfinder);
               FillObjects.FillOboutGrid(grdTransportDocuments, list, objLoginInfo.Culture);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught and shown as a translated message;
                // any other exception leaves this method.
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
