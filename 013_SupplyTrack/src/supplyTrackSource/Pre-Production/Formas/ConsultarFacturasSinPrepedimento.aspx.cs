/*
 * A popup that lists invoices for a customs document, shows the COVE status of each one, and
 * returns a selected invoice to the window that opened it. On the first request the query string
 * chooses the data source: the regular invoice query, filtered by location, traffic, invoice
 * prefix, operation type and country, or the partial-shipment list from FacturaBLL. A client-side
 * "RequestCove" postback triggers SolicitarEDocument, which asks the COVE service for an invoice's
 * result and reports it through a startup alert. After that, the grid is reloaded. ItemDataBound
 * turns each row's COVE status into a request button, the eDocument text, or a red error label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public class ConsultarFacturasSinPrepedimento : SupplyTrackPage
    {
        protected HtmlForm Form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected HtmlTable Table1;
        protected HtmlInputButton btnClose;
        protected HtmlTable tblGrid;
        protected DataGrid grdFacturas;
        protected HtmlTable Table3;
        protected CustomValidator custError;
        protected Label lblMensajes;
        protected ResourceManager LocRM;

        /// <summary>
        /// Paired by index, so Facturas[i] goes with NumeroOperacion[i]. Both start empty on each
        /// request, and fillGridFacturas acts on them only when their counts match and are
        /// non-zero.
        /// </summary>
        IList<string> Facturas = new List<string>();
        IList<string> NumeroOperacion = new List<string>();

        /// <summary>
        /// Raw query-string value passed to the invoice query; null when the parameter is absent.
        /// </summary>
        private string Code
        {
            get
            {
                return Request.QueryString["Code"];
            }
        }


        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                //Cultura
                this.Cultura();

                //Lists
                this.Facturas = new List<string>();
                NumeroOperacion = new List<string>();

                //Flag to show invoices for partial shipments
                bool getListForPartialShipment;

                // GetInvoiceForShipment parsed as true loads the partial-shipment list. Present
                // but false or unparseable, it loads nothing. Absent, the regular query runs.
                if (!IsPostBack)
                {
                    if (Request.QueryString["GetInvoiceForShipment"] != null)
                    {

                        if (bool.TryParse(Request.QueryString["GetInvoiceForShipment"].ToString(), out getListForPartialShipment))
                        {
                            if (getListForPartialShipment)
                                FillGridFacturasFromPartialShipment();
                        }
                    }
                    else
                    {
                        fillGridFacturas();
                    }
                }

                // Checked on every load, postback or not. The event argument is trimmed and split
                // on '|' into the invoice id and the operation number, e.g. "42|1234"; an argument
                // without '|' makes args[1] throw. The grid is refilled afterwards to show the new
                // status.
                switch (Request.Params[postEventSourceID])
                {
                    case "RequestCove":
                        string[] args = Request.Params[postEventArgumentID].ToString().Trim().Split('|');
                        SolicitarEDocument(args[0], args[1]);
                        fillGridFacturas();
                        break;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                this.custError.ErrorMessage = err.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Reads optional filters from the query string, using int.MinValue or "" when a parameter
        /// is absent. It queries only when IdUbicacionPedimento is present; otherwise the grid
        /// keeps its current state.
        /// </summary>
        private void fillGridFacturas()
        {

            string con = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

            int IdUbicacion = int.MinValue;
            // A blank IdUbicacion is treated as absent, while IdPaisOperacion and IdPrepedimento
            // are parsed whenever they are present.
            if (Request.QueryString["IdUbicacion"] != null && Request.QueryString["IdUbicacion"].ToString().Trim() != "")
                IdUbicacion = int.Parse(Request.QueryString["IdUbicacion"].ToString());

            string strTrafico = "";
            if (Request.QueryString["Trafico"] != null)
                strTrafico = Request.QueryString["Trafico"].ToString();

            string strFacturaPedimento = "";
            if (Request.QueryString["Factura"] != null)
                strFacturaPedimento = Request.QueryString["Factura"].ToString();

            string idTipoOperacion = "";
            if (Request.QueryString["IdTipoOperacion"] != null)
                idTipoOperacion = Request.QueryString["IdTipoOperacion"].ToString();

            int IdPaisOperacion = int.MinValue;
            if (Request.QueryString["IdPaisOperacion"] != null)
                IdPaisOperacion = int.Parse(Request.QueryString["IdPaisOperacion"].ToString());

            int IdPrepedimento = int.MinValue;
            if (Request.QueryString["IdPrepedimento"] != null)
                IdPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());

            bool multilocation = false;
            if (Request.QueryString["MultiLocation"] != null)
            {
                multilocation = Convert.ToBoolean(Request.QueryString["MultiLocation"].ToString());
            }

            if (Request.QueryString["IdUbicacionPedimento"] != null)
            {
                DataTable dtb = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarFacturasSinPrepedimento(
                                    con, int.Parse(Session["IdCompania"].ToString()), IdUbicacion,
                                    "", strTrafico,
                                    strFacturaPedimento, idTipoOperacion, IdPaisOperacion,
                                    int.Parse(Request.QueryString["IdUbicacionPedimento"].ToString()), Code, multilocation, IdPrepedimento).Tables[0];
                // No pending invoices: hide the grid table, unbind the grid and show the localized
                // message after a line break.
                if (dtb.Rows.Count == 0)
                {
                    this.tblGrid.Visible = false;
                    this.grdFacturas.DataSource = null;
                    this.grdFacturas.DataBind();
                    lblMensajes.Text = "<br>" + LocRM.GetString("NoHayFacturasPendientes");
                }
                else
                {
                    // Requests each queued pair in order, then clears both lists and calls itself
                    // again; with empty lists, that second call goes on to the binding branch.
                    if (Facturas.Count == NumeroOperacion.Count && Facturas.Count>0)
                    {
                        for (int i = 0; i < Facturas.Count; i++)
                        {
                            SolicitarEDocument(Facturas[i], NumeroOperacion[i]);
                        }
                        this.Facturas = new List<string>();
                        this.NumeroOperacion = new List<string>();
                        fillGridFacturas();
                    }
                    else
                    {
                        // A Factura value keeps only the rows whose NumeroFactura starts with it;
                        // Factura=AB gives the filter NumeroFactura like 'AB%'. Single quotes are
                        // doubled so a quote in the value stays inside the filter literal.
                        if ((strFacturaPedimento != null) && (!strFacturaPedimento.Equals(string.Empty)))
                        {
                            this.tblGrid.Visible = (dtb.Rows.Count > 0);
                            DataView dtv = new DataView(dtb);
                            dtv.RowFilter = "NumeroFactura like '" + strFacturaPedimento.Replace("'", "''") + "%'";
                            this.grdFacturas.DataSource = dtv;
                            this.grdFacturas.DataBind();
                        }
                        else
                        {
                            this.tblGrid.Visible = (dtb.Rows.Count > 0);
                            this.grdFacturas.DataSource = dtb;
                            this.grdFacturas.DataBind();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Asks the COVE service for the result of one invoice's request by its operation number
        /// and shows the outcome as an alert that then posts the page back.
        /// </summary>
        private void SolicitarEDocument(string paramIdFactura, string paramNumeroDeOperacion)
        {
            // Server.MapPath("../") gives the BLL the physical path of the folder above this
            // page's folder.
            SupplyTrack.BLL.EnvelopeCOVEBLL envelopeCoveBLL = new SupplyTrack.BLL.EnvelopeCOVEBLL(Server.MapPath("../"), 5);
            envelopeCoveBLL.idFactura = int.Parse(paramIdFactura);
            string eDocument;
            // An empty operation number shows the error alert without contacting the service.
            if (string.IsNullOrEmpty(paramNumeroDeOperacion))
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, Page.GetType(), "DisableValidators", "javascript:alert('Error in xml document sent.'); __doPostBack('', '');", true);
            }
            else
            {
                // the e.firma the COVE was requested with (its acknowledgement's RFC), which signs the query
                AcuseCOVE acuseCOVE = new AcuseCOVEBLL(getLoginInfo()).SearchAcuseCOVEbyIdInvoice(envelopeCoveBLL.idFactura);
                FIEL fiel = new FielBLL(getLoginInfo()).SelectFielByRFCandIdCompany(new FIELFinder() { RFC = acuseCOVE.RFCsolicitante, IdCompany = getLoginInfo().IdCompany });
                envelopeCoveBLL.getInformation(-1, fiel.IdFIEL, fiel.IdCompany);
                // Result 3 shows the error alert, and 1 fills the invoice event and shows the
                // in-process alert. Any other result registers no script.
                int N3 = envelopeCoveBLL.ConsultarRespuestaCoveServicio(int.Parse(paramNumeroDeOperacion), out eDocument);
                if (N3 == 3)
                    ScriptManager.RegisterStartupScript(UpdatePanel1, Page.GetType(), "DisableValidators", "javascript:alert('Error in xml document sent.'); __doPostBack('', '');", true);
                            
                if (N3 == 1)
                {
                    // The invoice id is set on the event object, which is disposed when the block
                    // ends.
                    using (Events.PurchaseInvoiceCOVERequired evPILCR = new SupplyTrack.Events.PurchaseInvoiceCOVERequired())
                    {
                        evPILCR.IdPurchaseInvoice = envelopeCoveBLL.idFactura;
                    }
                    
                    ScriptManager.RegisterStartupScript(UpdatePanel1, Page.GetType(), "DisableValidators", "javascript:alert('eDocument in process.'); __doPostBack('', '');", true);
                }
            }
        }
        protected void grdFacturas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Only data rows are handled; header, footer and pager rows are skipped. All controls
            // are looked up inside cell 4.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.SelectedItem)
            {
                Label lblStatusCOVE = (Label)e.Item.Cells[4].FindControl("lblStatusCOVE");
                Label lblRequestCOVE = (Label)e.Item.Cells[4].FindControl("lblRequestCOVE");
                Label lbleDocument = (Label)e.Item.Cells[4].FindControl("lbleDocument");
                Label lblIdFactura = (Label)e.Item.Cells[4].FindControl("lblIdFactura");
                Label lblForShow = (Label)e.Item.Cells[4].FindControl("lblForShow");
                Button btnRequestCove = (Button)e.Item.Cells[4].FindControl("btnRequestCove");

                // Status "1" hides the status label and wires the button to the client RequestCove
                // call with the invoice id and the request value. Status "2" shows the eDocument,
                // and "3" shows a red "Error". Any status other than "1" hides and disables the
                // button.
                if (lblStatusCOVE.Text == "1")
                {
                    lblForShow.Visible = false;
                    btnRequestCove.Attributes.Add("onclick", "javascript:RequestCove('" + lblIdFactura.Text + "','" + lblRequestCOVE.Text + "');");
                }
                else
                {
                    if (lblStatusCOVE.Text == "2")
                        lblForShow.Text = lbleDocument.Text;
                    else if (lblStatusCOVE.Text == "3")
                    {
                        lblForShow.Text = "Error";
                        lblForShow.ForeColor = System.Drawing.Color.Red;
                    }
                    btnRequestCove.Visible = false;
                    btnRequestCove.Enabled = false;
                }
            }
        }

        protected void grdFacturas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try  
            {
                // The DataKey and the trimmed first cell are joined with '|', e.g. "42|F-100". The
                // opener's event target is the Funcion value, or else the fixed name
                // GetInvoiceForShipment; when neither parameter is given, nothing is sent.
                if(Request.QueryString["Funcion"]!=null)
                    ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.opener.__doPostBack('"+HttpUtility.JavaScriptStringEncode(Request.QueryString["Funcion"])+"','"+HttpUtility.JavaScriptStringEncode(grdFacturas.DataKeys[grdFacturas.SelectedIndex].ToString()+"|"+grdFacturas.SelectedItem.Cells[0].Text.Trim())+"');window.close();</script>");
                else if (Request.QueryString["GetInvoiceForShipment"] != null)
                    ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.opener.__doPostBack('GetInvoiceForShipment','" + HttpUtility.JavaScriptStringEncode(grdFacturas.DataKeys[grdFacturas.SelectedIndex].ToString() + "|" + grdFacturas.SelectedItem.Cells[0].Text.Trim()) + "');window.close();</script>");
            }
            catch (SupplyTrackValidationException err)
            {
                this.custError.ErrorMessage = err.Message;
                this.custError.IsValid = false;
            }
        }

        private void Cultura()
        {
            // A bare "en" becomes "en-US" for formatting, and other values are used as given; the
            // UI culture stays the plain session value for resource lookup. A missing session
            // culture throws here.
            if (Session["culture"].ToString().Equals("en"))
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString() + "-US");
            else
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

            //Instancia la localizacion de los resources de esta pagina 
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
        }

        #region Partial shipment

        /// <summary>
        /// Builds the list through FacturaBLL instead of the stored query, limited to the logged-in
        /// company and the optional Compra and NumeroFactura filters.
        /// </summary>
        private void FillGridFacturasFromPartialShipment()
        {
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());

            IList<Factura> invoices;
            FacturaFinder finder = new FacturaFinder();

            finder.IdCompania = getLoginInfo().IdCompany;

            if (Request.QueryString["Compra"] != null)
            {
                // Only "1" means purchase, so any other value sets false; when the parameter is
                // absent, the finder keeps its default.
                finder.Compra = (Request.QueryString["Compra"].ToString() == "1" ? true : false);
            }
            if (Request.QueryString["NumeroFactura"] != null)
            {
                finder.NumeroFactura = Request.QueryString["NumeroFactura"].ToString();
            }

            invoices = facturaBLL.GetInvoiceListForShipment(finder);

            // The table shows only when invoices came back, but the grid is bound in both cases.
            this.tblGrid.Visible = (invoices.Count > 0);
            this.grdFacturas.DataSource = invoices;
            this.grdFacturas.DataBind();
        }

        #endregion


        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
        #endregion
    }
}
