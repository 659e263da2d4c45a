/*
 * Search controls for service quotes and for invoices, each built on SupplyTrackSearchControl with
 * its entity and finder types. LoadChildControlsAttributes sets the search button's onclick to
 * open a popup search page. That page's query string carries the control's filters, the validate
 * button's UniqueID and, at click time, the typed text. The two GetSupplyTrackObject overloads
 * load an entity by id or by the typed reference number. A match is returned only when exactly one
 * exists, and several matches throw. Fill copies the entity into the labels, textbox and ObjectId,
 * while filter settings live in ViewState so they persist across postbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Quote search: the popup is filtered by Premium and Relationship, and typed quote numbers are
    /// looked up for the user's culture, company and IdSupplier.
    /// </summary>
    public class SupplyTrackSearchQuote : SupplyTrackSearchControl<ServiceQuote, ServiceQuoteFinder>
    {
        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trTransportSupplier1;
        protected HtmlTableCell tdLabel3;
        protected HtmlTableCell tdValue3;
        protected Label lblQuoteNumber;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        /// <summary>
        /// Stores All for both filters, which is also what their getters return when ViewState
        /// holds no value.
        /// </summary>
        public SupplyTrackSearchQuote()
        {
            this.Premium = SupplyTrackPremiumQuote.All;
            this.Relationship = WithOrderRelationship.All;
        }

        #region Propiedades

        /// <summary>
        /// Indicates if the premium quote should be considered for the filtering.
        /// </summary>
        [DefaultValue(SupplyTrackPremiumQuote.All)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public SupplyTrackPremiumQuote Premium
        {
            get { return (SupplyTrackPremiumQuote)(this.ViewState["Premium"] ?? SupplyTrackPremiumQuote.All); }
            set { this.ViewState["Premium"] = value; }
        }

        /// <summary>
        /// Indicates if the quote relationship to an order should be considered for the filtering.
        /// </summary>
        [DefaultValue(WithOrderRelationship.All)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public WithOrderRelationship Relationship
        {
            get { return (WithOrderRelationship)(this.ViewState["Relationship"] ?? WithOrderRelationship.All); }
            set { this.ViewState["Relationship"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
               
        
        /// <summary>
        /// Proveedor
        /// </summary>
        [DefaultValue(-1)]
        public int IdSupplier
        {
            // Returns -1 when no supplier was set. The value is copied into FilterParameters and
            // into the finder for typed lookups.
            get { return (int)(this.ViewState["IdSupplier"] ?? -1); }
            set { this.ViewState["IdSupplier"] = value; }
        }

        /// <summary>
        /// Loads javascript functions.
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string searchQuoteUrl = string.Empty;
            string premiumString = this.GetPremiumString();
            FilterParameters["IdProveedor"] = IdSupplier;



            string popUpParametersString = this.GetPopUpParametersString();

            // A session value that exists but is an empty string becomes "-1", matching
            // IdSupplier's value for no supplier. A missing value is left unset.
            if (Session["IdSupplier"] != null && Session["IdSupplier"].ToString() == "")
            {
                Session["IdSupplier"] = "-1";
            }

            string orderRelationship = this.GetOrderRelationship();

            // For example, Premium All and Relationship Yes give
            // "...Pop_SearchQuote.aspx?Premium=A&Relationship=Y&controlClientId=" plus the
            // validate button's UniqueID. "&" and the popup parameters follow only when that
            // string is not empty.
            searchQuoteUrl = this.ResolveUrl("~/WEB/Forms/Pop_SearchQuote.aspx")
                + "?Premium=" + premiumString
                + "&Relationship=" + orderRelationship
                + "&controlClientId=" + ValidateButton.UniqueID
                + (popUpParametersString != string.Empty ? "&" + popUpParametersString : string.Empty);

            // The URL becomes the first argument of a searchSupplyTrackObject call, completed in
            // the browser. At click time, jQuery reads the reference textbox by its ClientID and
            // appends "&filterParam=" with its value if it is not empty. The window name is
            // 'searchQuote', and '750' and '500' are passed as strings.
            searchQuoteUrl = "searchSupplyTrackObject('" + searchQuoteUrl + "'"
                + @" + (($('#" + this.txtReferenceNumber.ClientID + @"').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + @"').val()) : '')"
                + ", 'searchQuote', '750', '500')";

            // The click runs SearchButtonOnClientClick first, then the popup call.
            this.SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + searchQuoteUrl);


        }

        /// <summary>
        /// This method loads the quote reference information data.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override ServiceQuote GetSupplyTrackObject(int id)
        {
            // Looks up by IdQuote. One quote is returned, more than one raises
            // SeveralEntitiesWithTheSameNumberFound, and an empty or null result returns null.
            // Business-layer exceptions go back to the caller.
            try
            {

                LoginInfo loginInfo = this.GetLoginInfo();
                ServiceQuoteBLL quoteBLL = new ServiceQuoteBLL(loginInfo);
                ServiceQuoteFinder finder = this.GetFinder();
                finder.IdQuote = id;
                IList<ServiceQuote> quotes = null;

                try
                {
                    quotes = quoteBLL.SelectQuoteById(finder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (quotes != null && quotes.Count == 1)
                    return quotes[0];
                else if (quotes != null && quotes.Count > 1)
                    throw new SupplyTrackValidationException(Errors.SeveralEntitiesWithTheSameNumberFound);
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Method to load tha data filtering by the reference number.
        /// </summary>
        /// <param name="referenceNumber"></param>
        protected override ServiceQuote GetSupplyTrackObject(string referenceNumber)
        {
            // Unlike the id lookup, the typed number is combined with the user's culture, company
            // and IdSupplier, so -1 is sent when no supplier is set. Result counts are handled the
            // same way.
            try
            {
                LoginInfo loginInfo = this.GetLoginInfo();
                ServiceQuoteBLL quoteBLL = new ServiceQuoteBLL(loginInfo);
                ServiceQuoteFinder finder = this.GetFinder();
                finder.QuoteNumber = referenceNumber;
                finder.Culture = loginInfo.Culture;
                finder.IdCompany = loginInfo.IdCompany;
                finder.IdSupplier = IdSupplier;

                IList<ServiceQuote> quotes = null;

                try
                {
                    quotes = quoteBLL.SelectQuoteByQuoteNumber(finder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (quotes != null && quotes.Count == 1)
                    return quotes[0];
                else if (quotes != null && quotes.Count > 1)
                    throw new SupplyTrackValidationException(Errors.SeveralEntitiesWithTheSameNumberFound);
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void Fill(ServiceQuote Quote)
        {

            // The quote's date, not its number, is written to lblQuoteNumber as a short date in
            // the current culture, and the label is shown. The number goes to the textbox, and
            // ObjectId and SupplyTrackObject keep the quote. A null quote throws
            // ArgumentNullException.
            if (Quote != null)
            {
                this.lblQuoteNumber.Text = Quote.Date.ToShortDateString();
                this.lblQuoteNumber.Visible = true;
                this.txtReferenceNumber.Text = Quote.QuoteNumber;
                ObjectId = Quote.IdQuote;
                this.SupplyTrackObject = Quote;
            }
            else
                throw new ArgumentNullException("The Quote can not be null.");

        }

        /// <summary>
        /// Empties the date label and the typed number; ObjectId and SupplyTrackObject are left as
        /// they are.
        /// </summary>
        protected override void ClearData()
        {
            this.lblQuoteNumber.Text = string.Empty;
            this.txtReferenceNumber.Text = string.Empty;
        }


        /// <summary>
        /// Forces the control to refresh its javascript functions.
        /// </summary>
        public void ForceToRefresh()
        {
            // Rebuilding the onclick carries later changes to Premium, Relationship or IdSupplier
            // into the popup URL.
            this.LoadChildControlsAttributes();
        }

        /// <summary>
        /// Gets the premium specific type string.
        /// </summary>
        /// <returns></returns>
        private string GetPremiumString()
        {
            // No gives "N", Yes gives "Y", and All or any other value gives "A".
            switch (Premium)
            {
                case SupplyTrackPremiumQuote.No:
                    return "N";
                case SupplyTrackPremiumQuote.Yes:
                    return "Y";
                default:
                    return "A";
            }
        }

        /// <summary>
        /// Same N/Y/A mapping, applied to Relationship for the popup query string.
        /// </summary>
        private string GetOrderRelationship()
        {
            switch (Relationship)
            {
                case WithOrderRelationship.No:
                    return "N";
                case WithOrderRelationship.Yes:
                    return "Y";
                default:
                    return "A";
            }
        }

        #endregion Metodos
    }

    /// <summary>
    /// Control de búsqueda de facturas
    /// </summary>
    public class SupplyTrackSearchInvoice : SupplyTrackSearchControl<Factura, FacturaFinder>
    {
        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trDate;
        protected HtmlTableCell tdLabel2;
        protected HtmlTableCell tdValue2;
        protected Label lblDate;
        protected HtmlTableRow tr1;
        protected HtmlTableCell td1;
        protected Label lblError;
        protected HtmlTableCell td2;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        /// <summary>
        /// Stores All for both Type and NumberType.
        /// </summary>
        public SupplyTrackSearchInvoice()
        {
            this.Type = SupplyTrackInvoiceType.All;
            this.NumberType = InvoiceNumberType.All;
        }

        #region Propiedades

        /// <summary>
        /// Tipos de facturas admitidos por el buscador
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(SupplyTrackInvoiceType.All)]
        public SupplyTrackInvoiceType Type
        {
            // With no Type in ViewState the getter falls back to Purchase, while the constructor
            // stores All.
            get { return (SupplyTrackInvoiceType)(this.ViewState["Type"] ?? SupplyTrackInvoiceType.Purchase); }
            set { this.ViewState["Type"] = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(InvoiceNumberType.All)]
        public InvoiceNumberType NumberType
        {
            get { return (InvoiceNumberType)(this.ViewState["NumberType"] ?? InvoiceNumberType.All); }
            set { this.ViewState["NumberType"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

        }
        
        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Loads javascript functions.
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string searchInvoiceUrl = String.Empty;

            string popUpParametersString = this.GetPopUpParametersString();

            // Type maps to P for Purchase, S for Sale, SCM for SCM and A otherwise, and NumberType
            // is sent by enum name. For example, Sale with Fiscal gives
            // "?Type=S&controlClientId=...&NumberType=Fiscal".
            searchInvoiceUrl = searchInvoiceUrl + this.ResolveUrl("~/WEB/Forms/Pop_SearchInvoices.aspx") +
                "?Type=" + (this.Type == SupplyTrackInvoiceType.Purchase ? "P" :
                                (this.Type == SupplyTrackInvoiceType.Sale ? "S" :
                                    (this.Type == SupplyTrackInvoiceType.SCM ? "SCM" : "A")))
                + "&controlClientId=" + this.ValidateButton.UniqueID
                + "&NumberType=" + Enum.GetName(typeof(InvoiceNumberType), this.NumberType)
                + (popUpParametersString != string.Empty ? "&" + popUpParametersString : string.Empty);

            // Uses the same click-time filterParam script as the quote search. The popup width
            // argument is '750' when Type is All and '550' otherwise.
            searchInvoiceUrl = "searchSupplyTrackObject('" + searchInvoiceUrl + "'"
                + @" + (($('#" + this.txtReferenceNumber.ClientID + @"').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + @"').val()) : '')"
                + ", 'searchInvoice', '"+(this.Type == SupplyTrackInvoiceType.All ? "750" : "550")+"', '500')";

            this.SearchButton.Attributes.Add("onclick", this.SearchButtonOnClientClick + searchInvoiceUrl);
        }
        /// <summary>
        /// Método para obtener la información de la factura cuando es seleccionada por medio del 'popup'.
        /// </summary>
        protected override Factura GetSupplyTrackObject(int idInvoice)
        {
            // Loads an invoice picked in the popup, limited to its id, the user's company and
            // active invoices. Error text goes into lblError, where getError can read it, before
            // the exception is rethrown.
            try
            {
                Factura factura = null;

                LoginInfo loginInfo = this.GetLoginInfo();

                FacturaFinder finder = this.GetFinder();
                finder.Culture = loginInfo.Culture;
                finder.IdFactura = idInvoice;
                finder.IdCompania = loginInfo.IdCompany;
                finder.Activo = true;
                factura = this.findInvoice(finder);
                return factura;

            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Método para obtener la información de la factura cuando es escrita en la cajita.
        /// </summary>
        protected override Factura GetSupplyTrackObject(string referenceNumber)
        {
            // Typed folio lookup with ExactNumber set; findInvoice turns ExactNumber off again
            // when Type is All.
            try
            {
                Factura factura = null;


                FacturaFinder finder = this.GetFinder();

                LoginInfo loginInfo = this.GetLoginInfo();
                finder.Culture = loginInfo.Culture;
                finder.Folio = referenceNumber;
                finder.IdCompania = loginInfo.IdCompany;
                finder.Activo = true;
                finder.ExactNumber = true;
                
                factura = this.findInvoice(finder);
                return factura;
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Busca una factura
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        private Factura findInvoice(FacturaFinder finder)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            Factura factura = null;

            try
            {
                // Runs first so the previous date and error text are gone before a new result or
                // error arrives.
                this.ClearData();
                //Seteando el tipo de filto para el número de la factura
                if (NumberType == InvoiceNumberType.All)
                    finder.NumberType = 'A';
                else if (NumberType == InvoiceNumberType.Fiscal)
                    finder.NumberType = 'F';
                else if (NumberType == InvoiceNumberType.Temporary)
                {
                    // The typed value moves from Folio to TemporaryNumber and Folio is emptied.
                    // For example, "123" becomes TemporaryNumber "123" with Folio "".
                    finder.NumberType = 'T';
                    finder.TemporaryNumber = finder.Folio;
                    finder.Folio = string.Empty;
                }
                //Haciendo la busqueda con base en el tipo de factura
                if (Type == SupplyTrackInvoiceType.All)
                {
                    // With Type All the general invoice BLL is queried with Tipo 'F',
                    // SelectInvoiceOnly set and no exact-number match.
                    IList<Factura> lstInvoices = null;
                    FacturaBLL invoiceBLL = new FacturaBLL(loginInfo);
                    finder.SelectInvoiceOnly = true;
                    finder.Tipo = 'F';
                    finder.ExactNumber = false;
                    lstInvoices = invoiceBLL.Select(finder);

                    if (lstInvoices != null)
                    {
                        // Exactly one match is returned, zero raises InvoiceReferenceNotExist, and
                        // several raise SeveralInvoicesWithTheSameNumberFound. Every branch
                        // applies this rule, and a null list leaves the result null.
                        if (lstInvoices.Count == 1)
                            factura = lstInvoices[0];
                        else if (lstInvoices.Count == 0)
                            throw new SupplyTrackValidationException(LogMessages.InvoiceReferenceNotExist);
                        else
                            throw new SupplyTrackValidationException(Errors.SeveralInvoicesWithTheSameNumberFound);
                    }
                }
                else if (Type == SupplyTrackInvoiceType.Purchase || Type == SupplyTrackInvoiceType.SCM)
                {
                    // Purchase and SCM share FacturaCompraBLL; only SCM sets Tipo 'S'. The
                    // FacturaCompra result is returned as a Factura.
                    IList<FacturaCompra> lstInvoicesPurchase = null;
                    FacturaCompraBLL invoicePurchaseBLL = new FacturaCompraBLL(loginInfo);
                    if (Type == SupplyTrackInvoiceType.SCM)
                        finder.Tipo = 'S';
                    lstInvoicesPurchase = invoicePurchaseBLL.Select(finder);

                    if (lstInvoicesPurchase != null)
                    {
                        if (lstInvoicesPurchase.Count == 1)
                            factura = lstInvoicesPurchase[0];
                        else if (lstInvoicesPurchase.Count == 0)
                            throw new SupplyTrackValidationException(LogMessages.InvoiceReferenceNotExist);
                        else
                            throw new SupplyTrackValidationException(Errors.SeveralInvoicesWithTheSameNumberFound);
                    }
                }
                else
                {
                    // Any other Type, such as Sale, is looked up through FacturaVentaBLL.
                    IList<FacturaVenta> lstInvoicesSale = null;
                    FacturaVentaBLL invoiceSaleBLL = new FacturaVentaBLL(loginInfo);
                    //para la busqueda de las facturas de venta se debe mandar este parámetros en false para que no traiga los detalles de servicio
                    // y evitar estar recorriendo la tabla de CaratulaServicio y EmbarqueServicio (estas dos tablas empiezan a ser muy grandes)
                    // y especialmente ya que no nos interesan los detalles de servicios de la factura 
                    finder.ConDetalleServicio = false;
                    lstInvoicesSale = invoiceSaleBLL.Select(finder);

                    if (lstInvoicesSale != null)
                    {
                        if (lstInvoicesSale.Count == 1)
                            factura = lstInvoicesSale[0];
                        else if (lstInvoicesSale.Count == 0)
                            throw new SupplyTrackValidationException(LogMessages.InvoiceReferenceNotExist);
                        else
                            throw new SupplyTrackValidationException(Errors.SeveralInvoicesWithTheSameNumberFound);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return factura;
        }

        /// <summary>
        /// Realiza la carga de datos en los controles.
        /// </summary>
        /// <param name="invoice"></param>
        public override void Fill(Factura invoice)
        {
            if (invoice != null)
            {
                // The date uses the default ToString format of the current culture; the invoice
                // number goes to the textbox and its id to ObjectId.
                this.lblDate.Text = invoice.FechaFactura.ToString();
                this.txtReferenceNumber.Text = invoice.NumeroFactura;
                this.ObjectId = invoice.IdFactura;
                //Se rompe los detalles de servicio, BD_INV y los movimientos de inventario de la factura 
                //al guardar la referencia de la factura, por que se manda el objeto al evento que se ejecuta
                //cada que se quiere obtener estos datos y si tiene datos se regresan estos.
                invoice.DetallesServicios = null;
                invoice.Movimientos = null;
                invoice.DocumentosTransporte = null;
                this.SupplyTrackObject = invoice;
            }
            else
                throw new ArgumentNullException("The invoice can't be null.");
        }

        /// <summary>
        /// Clears only the date and error labels; the typed number stays in the textbox.
        /// </summary>
        protected override void ClearData()
        {
            this.lblDate.Text = String.Empty;
            this.lblError.Text = string.Empty;
        }
        
        /// <summary>
        /// Método para obtener error
        /// </summary>
        /// <returns></returns>
        public string getError()
        {
            // Returns the last lookup error, which findInvoice clears at the start of each lookup.
            return this.lblError.Text;
        }
        #endregion Métodos
    }
}
