 /*
  * Search box for transport documents, built on the generic search control base. It wires the
  * search button to open a popup search page, looks a document up by id or by reference number
  * within the user's company, and shows the chosen document in read-only labels. Both lookups
  * clear the labels first, query the business layer through a finder from the base, and accept
  * exactly one result. Zero or several results raise a validation exception whose message is also
  * put in lblError before it is rethrown. Fill stores the object and its id on the base, so the
  * selection is kept.
  */
 using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// The generic arguments bind the base to transport documents, so GetFinder yields a
    /// DocumentoTransporteFinder.
    /// </summary>
    public class SupplyTrackSearchBL : SupplyTrackSearchControl<DocumentoTransporte, DocumentoTransporteFinder>
    {
        #region Controls
        protected System.Web.UI.HtmlControls.HtmlTable tblGeneral;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdLabel1;
        protected System.Web.UI.WebControls.Label ReferenceNumberLabel;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValue1;
        protected System.Web.UI.WebControls.TextBox txtReferenceNumber;
        protected System.Web.UI.WebControls.Button ValidateButton;
        protected System.Web.UI.HtmlControls.HtmlInputButton SearchButton;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTransportType;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdLabel2;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValue2;
        protected System.Web.UI.WebControls.Label lblTransportType;
        protected System.Web.UI.HtmlControls.HtmlTableRow trTransportSupplier;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdLabel3;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValue3;
        protected System.Web.UI.WebControls.Label lblTransportSupplier;
        protected System.Web.UI.HtmlControls.HtmlTableRow trDate;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdLabel4;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValue4;
        protected System.Web.UI.WebControls.Label lblDate;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr1;
        protected System.Web.UI.HtmlControls.HtmlTableCell td1;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlTableCell td2;
        protected System.Web.UI.WebControls.TextBox hdnObjectId;
        protected System.Web.UI.WebControls.Button ClearButton;
        #endregion
        #region Methods

        /// <summary>
        /// Builds the search button's client onclick. The popup URL carries the validate button's
        /// UniqueID as controlClientId, plus any extra parameters from the base. The base's
        /// SearchButtonOnClientClick script is placed first, so it runs before the popup opens.
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();
            string onClickURL = string.Empty;
            string extParams = GetPopUpParametersString();
            // Example: with extra parameters a=1, the query is ?controlClientId=<UniqueID>&a=1;
            // with none, no trailing & is added.
            onClickURL = ResolveUrl("~/WEB/Forms/Pop_SearchTransportDocuments.aspx") + "?controlClientId=" + ValidateButton.UniqueID + (extParams != string.Empty ? "&" + extParams : string.Empty);

            // At click time the script reads the textbox through jQuery by ClientID and appends
            // filterParam only when the value is not empty; the popup opens at 700 by 500.
            onClickURL = "searchSupplyTrackObject('" + onClickURL + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchTransportDocument', '700', '500')";
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + onClickURL);
        }

        /// <summary>
        /// Looks up one transport document by its id.
        /// </summary>
        protected override DocumentoTransporte GetSupplyTrackObject(int id)
        {
            LoginInfo loginInfo = null;
            DocumentoTransporteBLL boDocumentoTransporte = null;
            DocumentoTransporteFinder documentoTransporteFinder = null;
            IList<DocumentoTransporte> documentoTransporteList = null;

            try
            {
                // Clearing first keeps a failed search from leaving the previous document's
                // details on screen; lblError is set again only if this lookup fails.
                ClearData();

                loginInfo = GetLoginInfo();
                boDocumentoTransporte = new DocumentoTransporteBLL(loginInfo);
                documentoTransporteFinder = GetFinder();
                documentoTransporteFinder.IdDocumentoTransporte = id;
                // The filter is limited to the login's company, so an id belonging to another
                // company comes back as not found.
                documentoTransporteFinder.IdCompania = loginInfo.IdCompany;

                try
                {
                    documentoTransporteList = boDocumentoTransporte.Select(documentoTransporteFinder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // A null list falls through and returns null; an empty list or more than one item
                // throws, and exactly one item is returned.
                if (documentoTransporteList != null && documentoTransporteList.Count == 0)
                    throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.TransportDocumentNotFound);
                else if (documentoTransporteList != null && documentoTransporteList.Count > 1)
                    throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.SeveralBLsWithTheSameNumberFound);
                else if (documentoTransporteList != null)
                    return documentoTransporteList[0];

                return null;
            }
            catch (Exception ex)
            {
                // Every failure, including the validation exceptions above, writes its message to
                // lblError before it is passed on, so getError can report it.
                lblError.Text = ex.Message;
                throw ex;
            }
        }
        /// <summary>
        /// Same flow as the id lookup, but matching on the guide number the user typed; two
        /// documents with the same number are an error, not a choice.
        /// </summary>
        protected override DocumentoTransporte GetSupplyTrackObject(string referenceNumber)
        {
            LoginInfo loginInfo = null;
            DocumentoTransporteBLL boDocumentoTransporte = null;
            DocumentoTransporteFinder documentoTransporteFinder = null;
            IList<DocumentoTransporte> documentoTransporteList = null;

            try
            {
                ClearData();

                loginInfo = GetLoginInfo();
                boDocumentoTransporte = new DocumentoTransporteBLL(loginInfo);
                documentoTransporteFinder = GetFinder();
                documentoTransporteFinder.NumeroGuia = referenceNumber;
                documentoTransporteFinder.IdCompania = loginInfo.IdCompany;

                try
                {
                    documentoTransporteList = boDocumentoTransporte.Select(documentoTransporteFinder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (documentoTransporteList != null && documentoTransporteList.Count == 0)
                    throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.TransportDocumentNotFound);
                else if (documentoTransporteList != null && documentoTransporteList.Count > 1)
                    throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.SeveralBLsWithTheSameNumberFound);
                else if (documentoTransporteList != null)
                    return documentoTransporteList[0];

                return null;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;

                throw ex;
            }
        }

        /// <summary>
        /// Shows the document in the labels, puts Guia1 back in the reference textbox, and stores
        /// the id and object on the base; a null document throws ArgumentNullException.
        /// </summary>
        public override void Fill(DocumentoTransporte bl)
        {
            if (bl != null)
            {
                lblDate.Text = bl.FechaSalida.ToString();
                lblTransportType.Text = bl.TipoTransporte;
                lblTransportSupplier.Text = bl.ProveedorTransporte;
                txtReferenceNumber.Text = bl.Guia1;
                ObjectId = bl.IdDocumentoTransporte;
                SupplyTrackObject = bl;
            }
            else
                throw new ArgumentNullException("The bl can not be null.");
        }
        /// <summary>
        /// Clears the labels and the error text, but leaves the reference textbox and the stored
        /// ObjectId alone, so the typed number survives a failed search.
        /// </summary>
        protected override void ClearData()
        {
            lblTransportType.Text = string.Empty;
            lblTransportSupplier.Text = string.Empty;
            lblDate.Text = string.Empty;
            lblError.Text = string.Empty;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the message from the last failed lookup, or empty after ClearData or a
        /// successful lookup.
        /// </summary>
        public string getError()
        {
            return lblError.Text;
        }

        #endregion
    }
}
