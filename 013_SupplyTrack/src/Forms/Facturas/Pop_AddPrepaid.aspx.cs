/*
 * Manages the advance payments applied to one invoice, whose id comes from the "value" query
 * parameter and is kept in hdnIdInvoice. grdMovements lists the advances still available from the
 * invoice's supplier, and grdAdvance lists those already applied to the invoice. Page_Load fills
 * both on each valid request, movements first, and the grids' rebind events call the same fill
 * methods again. Insert, update and delete commands on grdAdvance send one RelFacturaMovimiento
 * per record to FacturaCompraBLL. Validation errors are written to lblMessages rather than thrown
 * to the page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Objects.Reports;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Logic;
using SupplyTrack.WEB.Forms.Reportes.Factura;
using System.Threading;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPrepaid : SupplyTrackPage
    {
        /// <summary>
        /// Localized string source, rebuilt in Page_Load from the AppStrings setting and the
        /// executing assembly before any label text is read.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Binds grdAdvance to the advances already linked to the invoice in hdnIdInvoice, so that
        /// field must be set first. Any exception from parsing the id or from the query is wrapped
        /// in SupplyTrackValidationException, the type the callers catch and display.
        /// </summary>
        protected void Fill_Advances()
        {

            FacturaCompraBLL advance = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
            IList<Movimiento> lstmovement;
            try 
	        {
                lstmovement = advance.SelectAdvancePayments(int.Parse(this.hdnIdInvoice.Value));
	        }
	        catch (Exception ex){
                throw new SupplyTrackValidationException("Error - Tier:BLL; Location:Pag_AddPrepaid.aspx.cs; Method:CatBankBLL.Select;\n"+ex.Message); 
	        }

            FillObjects.FillOboutGrid(this.grdAdvance, lstmovement, Session["culture"].ToString());
        }

        /// <summary>
        /// Binds grdMovements to the advances still available to the invoice's supplier; the
        /// invoice is loaded first only to read its IdProveedor. Unlike Fill_Advances, errors here
        /// are not wrapped, so only SupplyTrackValidationException from the business layer reaches
        /// the callers' catch blocks.
        /// </summary>
        protected void Fill_Movements()
        {
            LoginInfo login = new LoginInfo(); 

            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());

            FacturaCompraBLL movement = new FacturaCompraBLL(login);
            Factura invoice = new Factura();
            FacturaBLL blinvoice = new FacturaBLL(login);
            invoice = blinvoice.Select(int.Parse(this.hdnIdInvoice.Value));
            IList<Movimiento> l_movements = movement.SelectAvailableAdvancePayments(invoice.IdProveedor);


            // Clearing the selection before rebinding keeps records chosen against the earlier
            // list from staying selected on the new data.
            this.grdMovements.SelectedRecords = null;
            FillObjects.FillOboutGrid(this.grdMovements, l_movements, Session["culture"].ToString());
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The culture is set before LocRM is read, so strings resolve in the session
                // language.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                this.LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Titles and column headers are set only on the first load; the controls keep them
                // across postbacks.
                if (!IsPostBack)
                {

                    // The plural title is built by appending "s" to the localized singular string.
                    Page.Title = this.LocRM.GetString("Anticipo")+"s";
                    this.lblTitulo.InnerHtml = this.LocRM.GetString("Anticipo") + "s";
                    this.lblMovements.Text = this.LocRM.GetString("Movimientos");

                    grdAdvance.Columns.GetColumnByDataField("Referencia").HeaderText = this.LocRM.GetString("Referencia");
                    grdAdvance.Columns.GetColumnByDataField("NumeroCuenta").HeaderText = this.LocRM.GetString("Cuenta");
                    grdAdvance.Columns.GetColumnByDataField("Banco").HeaderText = this.LocRM.GetString("Banco");
                    grdAdvance.Columns.GetColumnByDataField("Entidad").HeaderText = this.LocRM.GetString("Entidad");
                    this.lblAdvances.Text = this.LocRM.GetString("Anticipo") + "s";

                    grdMovements.Columns.GetColumnByDataField("Referencia").HeaderText = this.LocRM.GetString("Referencia");
                    grdMovements.Columns.GetColumnByDataField("NumeroCuenta").HeaderText = this.LocRM.GetString("Cuenta");
                    grdMovements.Columns.GetColumnByDataField("Banco").HeaderText = this.LocRM.GetString("Banco");
                    grdAdvance.Columns.GetColumnByDataField("Entidad").HeaderText = this.LocRM.GetString("Entidad");
                    this.btnClose.Value = this.LocRM.GetString("Cerrar");
                }

                // The invoice id is required on every request. A missing, empty or "-1" value
                // shows the 1BLL0004 message, hides the grids, labels and close button, and
                // returns before any data loads.
                if (Request.QueryString["value"] != null && Request.QueryString["value"].ToString() != "" && Request.QueryString["value"].ToString() != "-1")
                {
                    // Kept in the hidden field so that the fill methods and grid commands all read
                    // the same id.
                    this.hdnIdInvoice.Value = Request.QueryString["value"].ToString();
                }
                else
                {
                    lblMessages.Text = this.LocRM.GetString("1BLL0004");
                    btnClose.Visible = this.lblMovements.Visible = this.lblAdvances.Visible = grdAdvance.Visible = grdMovements.Visible = false;
                    return;
                }
                // Both grids reload on every valid request, postbacks included, so they show the
                // effect of grid commands.
                Fill_Movements();                
                Fill_Advances();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Unlinks each deleted record's movement from the invoice. A failure on one record is
        /// caught inside the loop, so the remaining records are still processed, and lblMessages
        /// ends up showing the last error.
        /// </summary>
        protected void grdAdvance_DeleteCommand(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            SupplyTrack.Exceptions.SupplyTrackValidationException ex;

            try
            {
                FacturaCompraBLL hraInvoice = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                RelFacturaMovimiento relation;
                foreach (Hashtable record in e.RecordsCollection)
                {

                    relation = new RelFacturaMovimiento();
                    relation.IdFactura = int.Parse(this.hdnIdInvoice.Value);
                    relation.IdMovimiento = int.Parse(record["IdMovimiento"].ToString());

                    try
                    {
                        hraInvoice.DeleteAdvancePayment(relation);
                    }
                    catch (SupplyTrackValidationException os)
                    {
                        ex = os;
                        this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                }
            }
            catch (SupplyTrackValidationException oe)
            {
                ex = oe;
                this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message); 
            }
        }

        /// <summary>
        /// Links each inserted record's movement to the invoice with the amount from its Cantidad
        /// field; per-record errors are handled the same way as in grdAdvance_DeleteCommand.
        /// </summary>
        protected void grdAdvance_InsertCommand(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            SupplyTrack.Exceptions.SupplyTrackValidationException ex;
            try
            {
                // The amount below is parsed with this thread culture's decimal separator.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                FacturaCompraBLL hraInvoice = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                RelFacturaMovimiento relation;
                foreach (Hashtable record in e.RecordsCollection)
                {

                    relation = new RelFacturaMovimiento();
                    relation.IdFactura = int.Parse(this.hdnIdInvoice.Value);
                    relation.IdMovimiento = int.Parse(record["IdMovimiento"].ToString());
                    // Only a decimal point is allowed: under en-US, "1500.75" parses to 1500.75,
                    // while "1,500.75" or "-5" throws FormatException.
                    relation.Cantidad = decimal.Parse(record["Cantidad"].ToString(), NumberStyles.AllowDecimalPoint);
                    try
                    {
                        hraInvoice.InsertAdvancePayment(relation);
                    }
                    catch (SupplyTrackValidationException os)
                    {
                        ex = os;
                        this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                }
            }
            catch (SupplyTrackValidationException oe)
            {
                ex = oe;
                this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message); ; 
            }
        }

        /// <summary>
        /// Changes the applied amount of each edited record through UpdateAdvancePayment, with the
        /// same per-record error handling as insert and delete.
        /// </summary>
        protected void grdAdvance_UpdateCommand(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            SupplyTrack.Exceptions.SupplyTrackValidationException ex;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                FacturaCompraBLL hraInvoice = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                RelFacturaMovimiento relation;
                foreach (Hashtable record in e.RecordsCollection)
                {

                    relation = new RelFacturaMovimiento();
                    relation.IdFactura = int.Parse(this.hdnIdInvoice.Value);
                    relation.IdMovimiento = int.Parse(record["IdMovimiento"].ToString());
                    // Parsed with the default number style, which, unlike the insert path, accepts
                    // group separators and a sign: under en-US, "1,500.75" gives 1500.75.
                    relation.Cantidad = decimal.Parse(record["Cantidad"].ToString());
                    try
                    {
                        hraInvoice.UpdateAdvancePayment(relation);
                    }
                    catch (SupplyTrackValidationException os)
                    {
                        ex = os;
                        this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                }
            }
            catch (SupplyTrackValidationException oe)
            {
                ex = oe;
                this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message); ; 
            }
        }

        /// <summary>
        /// Reloads the applied advances when grdAdvance asks to rebind, relying on hdnIdInvoice as
        /// already refreshed by Page_Load for this request.
        /// </summary>
        protected void grdAdvance_Rebind(object sender, EventArgs e)
        {
            try
            {
                Fill_Advances();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the supplier's available advances when grdMovements asks to rebind, which also
        /// clears the previous selection.
        /// </summary>
        protected void grdMovements_Rebind(object sender, EventArgs e)
        {
            try
            {
                Fill_Movements();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
