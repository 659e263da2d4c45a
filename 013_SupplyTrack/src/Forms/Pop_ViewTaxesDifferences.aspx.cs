/*
 * Popup that lists the contribution differences stored for one pedimento, taken from the
 * IdPrepedimento query string, and lets the user edit, delete or add them in a GridView. Every
 * change goes through clsPrepedimento or PartidaXPedimentoBLL and is followed by loadGrid, which
 * re-queries and rebinds the grid. RowEditing stores the edited row's original tax and
 * payment-form ids in the static fields, and RowUpdating passes them to the insert routine and
 * then resets them. AddNew passes -1 for both. For a closed pedimento, the sixth grid column and
 * the New button are hidden on first load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Data;
using System.Threading;
using System.Globalization;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using System.Resources;
using System.Reflection;
using System.Configuration;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewTaxesDifferences : SupplyTrackPage
    {
        /// <summary>
        /// Original key of the row being edited, read by RowUpdating, where -1 means there is no
        /// original row. Because the field is static, the value outlives the page instance between
        /// the edit postback and the update postback.
        /// </summary>
        protected static int oldIdCuota = -1;
        protected static int oldIdFormaPago = -1;
        /// <summary>
        /// Created in Page_Load from the resource base name in the AppStrings setting. loadGrid
        /// reads its messages from it, so loadGrid depends on Page_Load having run first.
        /// </summary>
        protected ResourceManager LocRM;
        #region Propiedades

        /// <summary>
        /// Id del Pedimento
        /// </summary>
        public int IdPedimento
        {
            // A missing parameter yields -1, and a non-numeric one makes int.Parse throw
            // FormatException.
            get { return int.Parse(Request.QueryString["IdPrepedimento"] ?? "-1"); }
        }
        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The culture is set from the session on every request. It also governs how
                // Convert.ToSingle reads amounts later, so "1,5" is one and a half under a culture
                // that uses a decimal comma.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Hidden by default on each request; the PreRender handler shows it again when the
                // grid has rows.
                EncabezadoGrid.Visible = false;
                if (!IsPostBack)
                {
                    // The grid is bound here only on the first request; postback handlers rebind
                    // it themselves through loadGrid.
                    loadGrid();

                    PedimentoBLL ped = new PedimentoBLL(getLoginInfo());
                    var pedimento = ped.Select(IdPedimento);

                    // When the pedimento is closed, the sixth column (index 5) and the New button
                    // are hidden.
                    if (pedimento.Cerrado == true)
                    {
                        grdContribucionesXPedimento.Columns[5].Visible = false;
                        btnNew.Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions become a validator message; any other exception
                // propagates.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Rebinds the grid from the database. It runs after every edit, delete, insert or cancel,
        /// so the current EditIndex and ShowFooter settings take effect on fresh data.
        /// </summary>
        protected void loadGrid()
        {

            string connString = ApplicationSettings.ConnectionString;

            // Without the query parameter, the grid is left unbound and a localized error is shown
            // instead.
            if (Request.QueryString["IdPrepedimento"] == null)
            {
                custError.ErrorMessage = LocRM.GetString("IndicarIndicadorPedimento");
                custError.IsValid = false;
            }
            else
            {
                // The first table of the returned DataSet becomes the grid source.
                DataTable dtUltimaCarga = clsPrepedimento.ConsultarDiferenciasContribucionesXPedimento(connString,
                                                                                                    int.Parse(Request.QueryString["IdPrepedimento"].ToString())).Tables[0];

                grdContribucionesXPedimento.DataSource = dtUltimaCarga;
                grdContribucionesXPedimento.DataBind();
                // An empty result shows a localized notice; otherwise the label is cleared.
                if (dtUltimaCarga.Rows.Count < 1)
                    lblMensajes.Text = LocRM.GetString("NoDetallesContribuciones");
                else
                    lblMensajes.Text = "";
            }
        }

        /// <summary>
        /// Attached in InitializeComponent. It shows the header block and registers a startup call
        /// to the client function Formato() only when the grid has rows.
        /// </summary>
        private void grdContribucionesXPedimento_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdContribucionesXPedimento.Rows.Count > 0)
                {
                    EncabezadoGrid.Visible = true;
                    ClientScript.RegisterStartupScript(this.GetType(), "Header", "Formato();", true);
                }
                else
                    EncabezadoGrid.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Empty handler, so paging events change nothing.
        /// </summary>
        protected void grdContribucionesXPedimento_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Puts the clicked row into edit mode. EditIndex must be set and the grid rebound before
        /// the row's edit controls exist, so loadGrid runs before FindControl.
        /// </summary>
        protected void grdContribucionesXPedimento_RowEditing(object sender, GridViewEditEventArgs e)
        {
            PartidaXPedimentoBLL pedDatosBLL = new PartidaXPedimentoBLL(getLoginInfo());
            grdContribucionesXPedimento.EditIndex = e.NewEditIndex;
            grdContribucionesXPedimento.ShowFooter = false;
            loadGrid();
            // The IdCuota key is unboxed directly as int, while IdFormaPago goes through ToString
            // and Convert.ToInt32, so it also accepts other numeric types.
            int _idCuota = (int)grdContribucionesXPedimento.DataKeys[e.NewEditIndex].Values["IdCuota"];
            string _idFormaPago = grdContribucionesXPedimento.DataKeys[e.NewEditIndex].Values["IdFormaPago"].ToString();
            // RowUpdating passes these originals to the insert routine to identify the row being
            // replaced.
            oldIdCuota = _idCuota;
            oldIdFormaPago = Convert.ToInt32(_idFormaPago);

            // Preselects both dropdowns with the row's current values.
            DropDownList ddltraslado = (DropDownList)grdContribucionesXPedimento.Rows[e.NewEditIndex].FindControl("ddlTaxes");
            ddltraslado.SelectedValue = Convert.ToString(_idCuota);
            ObjectWS objectWS = new ObjectWS();
            objectWS.Value = _idCuota.ToString();

            DropDownList ddlpayementForm = (DropDownList)grdContribucionesXPedimento.Rows[e.NewEditIndex].FindControl("ddlPaymentsForms");
            ddlpayementForm.SelectedValue = Convert.ToString(_idFormaPago);
            
        }


        /// <summary>
        /// Saves the edited row by calling the insert routine with both the new values and the
        /// original ids kept from RowEditing. It then clears those ids, leaves edit mode and
        /// rebinds.
        /// </summary>
        protected void grdContribucionesXPedimento_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            PartidaXPedimentoBLL pedDatosBLL = new PartidaXPedimentoBLL(getLoginInfo());

            DropDownList ddlTaxes = (DropDownList)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("ddlTaxes");
            int newIdCuota = Convert.ToInt32(ddlTaxes.SelectedValue);

            DropDownList ddlPaymentsForms = (DropDownList)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("ddlPaymentsForms");
            int newIdFormaPago = Convert.ToInt32(ddlPaymentsForms.SelectedValue);

            TextBox txtAmount = (TextBox)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("txtAmount");
            // The amount is parsed with the thread culture set in Page_Load; an empty or malformed
            // amount throws FormatException.
            float newAmount = Convert.ToSingle(txtAmount.Text);

            // Obtener id pais
            int idPais = pedDatosBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsForms.SelectedValue));
            clsPrepedimento.InsertarDiferenciasContribucionXPedimento(ApplicationSettings.ConnectionString, IdPedimento, newIdCuota, newIdFormaPago, newAmount, oldIdCuota, oldIdFormaPago);

            // Reset so that a later AddNew or update does not reuse this row's key.
            oldIdCuota = -1;
            oldIdFormaPago = -1;
            grdContribucionesXPedimento.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// Leaves edit mode without saving and rebinds.
        /// </summary>
        protected void grdContribucionesXPedimento_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdContribucionesXPedimento.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// Deletes by pedimento, tax id and payment-form id, packed into ObjectWS as ID, Value (as
        /// text) and idFilter.
        /// </summary>
        protected void grdContribucionesXPedimento_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            PartidaXPedimentoBLL pedDatosBLL = new PartidaXPedimentoBLL(getLoginInfo());
            int _idCuota = (int)grdContribucionesXPedimento.DataKeys[e.RowIndex].Values["IdCuota"];
            int _idFormaPago = (int)grdContribucionesXPedimento.DataKeys[e.RowIndex].Values["IdFormaPago"];
            ObjectWS objectWS= new ObjectWS();
            objectWS.ID=IdPedimento;
            objectWS.Value=_idCuota.ToString();
            objectWS.idFilter=_idFormaPago;
            pedDatosBLL.DeleteDiferenciasContribucionesXPedimento(objectWS);

            loadGrid();
        }

        /// <summary>
        /// Handles the footer commands. AddNew reads the footer controls and inserts with -1 as
        /// both original ids; CancelNew only hides the footer.
        /// </summary>
        protected void grdContribucionesXPedimento_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("AddNew"))
            {
                // Clearing first keeps a pending edit's key out of the insert call.
                oldIdCuota = -1;
                oldIdFormaPago = -1;
                
                PartidaXPedimentoBLL pedDatosBLL = new PartidaXPedimentoBLL(getLoginInfo());

                DropDownList ddlTaxesN = (DropDownList)grdContribucionesXPedimento.FooterRow.FindControl("ddlTaxesN");
                int newIdCuota = Convert.ToInt32(ddlTaxesN.SelectedValue);

                DropDownList ddlPaymentsFormsN = (DropDownList)grdContribucionesXPedimento.FooterRow.FindControl("ddlPaymentsFormsN");
                int newIdFormaPago = Convert.ToInt32(ddlPaymentsFormsN.SelectedValue); 

                TextBox txtAmountN = (TextBox)grdContribucionesXPedimento.FooterRow.FindControl("txtAmountN");
                float newAmount = Convert.ToSingle(txtAmountN.Text);

                // Obtener id pais
                int idPais = pedDatosBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsFormsN.SelectedValue));

                clsPrepedimento.InsertarDiferenciasContribucionXPedimento(ApplicationSettings.ConnectionString, IdPedimento, newIdCuota, newIdFormaPago, newAmount, oldIdCuota, oldIdFormaPago);

                // The footer is hidden before rebinding, so the grid returns to its plain list.
                grdContribucionesXPedimento.ShowFooter = false;
                loadGrid();
            }

            if (e.CommandName.Equals("CancelNew"))
            {
                grdContribucionesXPedimento.ShowFooter = false;
                loadGrid();
            }
        }

        #endregion

        /// <summary>
        /// Shows the footer insert row. A GridView bound to an empty source renders no footer, so
        /// when there are no rows a single blank row is bound and then hidden, leaving only the
        /// footer visible.
        /// </summary>
        protected void New_Contribucion(object sender, EventArgs e)
        {
            grdContribucionesXPedimento.ShowFooter = true;
            loadGrid();
            
            string connString = ApplicationSettings.ConnectionString;
            DataTable dtUltimaCarga = clsPrepedimento.ConsultarDiferenciasContribucionesXPedimento(connString, int.Parse(Request.QueryString["IdPrepedimento"].ToString())).Tables[0];

            if (grdContribucionesXPedimento.Rows.Count == 0)
            {
                dtUltimaCarga.Rows.Clear();
                // Adding an empty value array creates a row with no values set, which is enough to
                // make the grid render.
                dtUltimaCarga.Rows.Add(new object[0]);
                grdContribucionesXPedimento.DataSource = dtUltimaCarga;
                grdContribucionesXPedimento.DataBind();
                grdContribucionesXPedimento.Rows[0].Visible = false;
            }
            DropDownList ddlTaxesN = (DropDownList)grdContribucionesXPedimento.FooterRow.FindControl("ddlTaxesN");
            // Moves focus to the tax dropdown in the footer.
            ddlTaxesN.Focus();
        }
            
        /// <summary>
        /// Tax options from SelectTaxesNivelEncabezado, with a "(---)" entry of ID -1 inserted at
        /// index 0 of the returned list.
        /// </summary>
        public IList<ObjectWS> lstTaxesNivelPartida()
        {
            PartidaXPedimentoBLL traslados = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> taxes = new List<ObjectWS>();
            taxes = traslados.SelectTaxesNivelEncabezado();

            ObjectWS tax = new ObjectWS();
            tax.Value = "(---)";
            tax.ID = -1;
            taxes.Insert(0, tax);
            return taxes;
        }

        /// <summary>
        /// Payment-form options from SelectPaymentForm, with the same "(---)" entry of ID -1 at the
        /// top.
        /// </summary>
        public IList<ObjectWS> lstPaymentForm()
        {
            PartidaXPedimentoBLL traslados = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> paymentsForms = new List<ObjectWS>();
            paymentsForms = traslados.SelectPaymentForm();

            ObjectWS paymentsForm = new ObjectWS();
            paymentsForm.Value = "(---)";
            paymentsForm.ID = -1;
            paymentsForms.Insert(0, paymentsForm);
            return paymentsForms;
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the PreRender handler is attached before
        /// the rest of the page life cycle.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            grdContribucionesXPedimento.PreRender += new EventHandler(grdContribucionesXPedimento_PreRender);
        }
    }
}
