/*
 * Shows and edits the tax contributions of one pre-declaration, picked by the "IdPrepedimento"
 * query string, in a GridView inside a popup page. Page_Load sets the culture and resource
 * strings, and loadGrid fills the grid from the header breakdown query; every edit, delete, add or
 * cancel rebinds through loadGrid. New rows are typed into the grid footer, which New_Contribucion
 * reveals. Edits and additions write two records, a rate and then a contribution, and only when
 * the business layer reports no matching rate for the pre-declaration. When the record is closed,
 * the page hides the editing column and the new button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ContribucionesPorPedimento : SupplyTrackPage
    {
        #region Atributos

        /// <summary>
        /// Built again on every Page_Load; loadGrid reads messages from it, so loadGrid must not
        /// run before Page_Load has set it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        //Gracias a este atributo, se obtiene el valor del "IdPrepedimento" utilizado como QueryString
        public int IdPedimento { get { return int.Parse(Request.QueryString["IdPrepedimento"] ?? "-1"); } }
        #endregion

        #region Eventos
        /// <summary>
        /// Grid event handlers run after this method, so culture and LocRM are ready when they call
        /// loadGrid.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught here; its message goes to the
            // validator, and any other exception propagates.
            try
            {
                // Session["culture"] sets both number and date formatting (CurrentCulture) and
                // resource lookup (CurrentUICulture); the Convert.ToSingle calls in the row
                // handlers parse with this culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)(Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)(Session["culture"]));
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Hidden on every request; the PreRender handler shows it again once the grid has
                // rows.
                EncabezadoGrid.Visible = false;
    
                // The grid is bound and the closed check made only on the first request; on
                // postbacks the handlers rebind as needed.
                if (!IsPostBack)
                {                    
                    loadGrid();

                    PedimentoBLL _pedimentoBL = new PedimentoBLL(getLoginInfo());
                    Pedimento _pedimento = _pedimentoBL.Select(this.IdPedimento);

                    // A closed pre-declaration becomes read-only: the grid column at index 5 and
                    // the new button are hidden.
                    if (_pedimento.Cerrado == true)
                    {
                        grdContribucionesXPedimento.Columns[5].Visible = false;
                        this.btnNew.Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Binds the grid from the header breakdown query for the current pre-declaration and sets
        /// lblMensajes to the empty-result text or clears it.
        /// </summary>
        protected void loadGrid()
        {            
            string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;   

            // A missing query string only raises the validator message, leaving the grid unbound;
            // IdPedimento would give -1 in that case.
            if (Request.QueryString["IdPrepedimento"] == null)
            {
                custError.ErrorMessage = LocRM.GetString("IndicarIndicadorPedimento");
                custError.IsValid = false;
            }
            else
            {         
                // Uses only the first table of the returned DataSet.
                System.Data.DataTable _dtParitdas = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDesgloseContribucionesEncabezado(connectionString,int.Parse(Request.QueryString["IdPrepedimento"].ToString())).Tables[0];
                               
                grdContribucionesXPedimento.DataSource = _dtParitdas;
                grdContribucionesXPedimento.DataBind();                

                // Zero rows show the "NoDetallesContribuciones" resource text; one or more rows
                // clear the label.
                if (_dtParitdas.Rows.Count < 1)
                    this.lblMensajes.Text = LocRM.GetString("NoDetallesContribuciones");
                else
                    this.lblMensajes.Text = "";
            }
        }

        /// <summary>
        /// Runs just before the grid renders, after any handler has rebound it, so the header
        /// visibility matches the final row count.
        /// </summary>
        private void grdContribucionesXPedimento_PreRender(object sender, EventArgs e)
        {
            {
                
                try
                {
                    if (grdContribucionesXPedimento.Rows.Count > 0)
                    {
                        this.EncabezadoGrid.Visible = true;
                        // Registers the client call Formato() under the key "Header", so it is
                        // emitted once per response.
                        ClientScript.RegisterStartupScript(this.GetType(), "Header", "Formato();", true);
                    }
                    else
                        this.EncabezadoGrid.Visible = false;
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.ErrorMessage = ex.Message;
                    custError.IsValid = false;
                }
            }
        }

        protected void grdContribucionesXPedimento_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {

        }

        /// <summary>
        /// Setting EditIndex and rebinding makes the chosen row render its edit template; only then
        /// can DataKeys and FindControl on that row reach ddlTaxes and ddlPaymentsForms.
        /// </summary>
        protected void grdContribucionesXPedimento_RowEditing(object sender, GridViewEditEventArgs e)
        {
            PartidaXPedimentoBLL _ParitdaBLL = new PartidaXPedimentoBLL(getLoginInfo());
            grdContribucionesXPedimento.EditIndex = e.NewEditIndex;
            // The footer's insert controls are hidden while a row is being edited.
            grdContribucionesXPedimento.ShowFooter = false;
            loadGrid();
            // IdCuota from the row's data keys preselects the tax list, so the list must contain
            // that ID as a value.
            int identificator = (int)grdContribucionesXPedimento.DataKeys[e.NewEditIndex].Values["IdCuota"];
            DropDownList ddlTaxes = (DropDownList)grdContribucionesXPedimento.Rows[e.NewEditIndex].FindControl("ddlTaxes");
            ddlTaxes.SelectedValue = Convert.ToString(identificator);
            int key = (int)grdContribucionesXPedimento.DataKeys[e.NewEditIndex].Values["IdContribucionesXPedimento"];
            ObjectWS objTax = new ObjectWS();
            objTax.ID = key;
            objTax.Value = identificator.ToString();
            // The payment form is looked up using the contribution key as ID and the tax ID as
            // text in Value; the returned value then selects the payment form item.
            string paymentForm = _ParitdaBLL.SelectIdPaymentForm(objTax).ToString();
            DropDownList ddlPaymentsForm = (DropDownList)grdContribucionesXPedimento.Rows[e.NewEditIndex].FindControl("ddlPaymentsForms");
            ddlPaymentsForm.SelectedValue = paymentForm;
        }

        /// <summary>
        /// Rebuilds the edited row as a new rate and contribution through the same insert calls as
        /// adding, keeping the row's IdTasasXPedimentoSAAIM3 key.
        /// </summary>
        protected void grdContribucionesXPedimento_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            ((System.Web.UI.WebControls.Label)lblMensajes).ForeColor = System.Drawing.Color.FromName("#006699");
            lblMensajes.Text = "";

            PartidaXPedimentoBLL _ParitdaBLL = new PartidaXPedimentoBLL(getLoginInfo());
            
            // int.MinValue is passed as the item ID in both inserts.
            int IdPartida = int.MinValue;
            int identificator = (int)grdContribucionesXPedimento.DataKeys[e.RowIndex].Values["IdCuota"];
            int key = (int)grdContribucionesXPedimento.DataKeys[e.RowIndex].Values["IdContribucionesXPedimento"];
            int valor_taxesxpedimentosaaim3 = (int)grdContribucionesXPedimento.DataKeys[e.RowIndex].Values["IdTasasXPedimentoSAAIM3"];


            DropDownList ddlPaymentsForms = (DropDownList)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("ddlPaymentsForms");
            // The visible text of the payment form is stored, while its value is used below to
            // look up the country.
            string Forma_pago = ddlPaymentsForms.SelectedItem.Text;
            
            
            TextBox txtAmount = (TextBox)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("txtAmount");
            // Convert.ToSingle throws FormatException on empty or non-numeric text.
            float monto = Convert.ToSingle(txtAmount.Text);
            
            
            
            TextBox txtTaxValue = (TextBox)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("txtTaxValue");
            float tasa = Convert.ToSingle(txtTaxValue.Text);
            
            
            TextBox txtRateType = (TextBox)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("txtRateType");
            string tipo_tasa = txtRateType.Text;
            int pais = _ParitdaBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsForms.SelectedValue));
            
            PartidaXPedimento _partidaXPedimento = new PartidaXPedimento();
            _partidaXPedimento.IdPrePedimento = this.IdPedimento;
            _partidaXPedimento.IdPartida = IdPartida;
            _partidaXPedimento.IdCuota = identificator;
            // The float is cast to decimal, so the decimal holds whatever precision the float
            // kept.
            _partidaXPedimento.Tasa = (decimal)tasa;
            _partidaXPedimento.TipoTasa = tipo_tasa;
            _partidaXPedimento.FormaPago = Forma_pago;
            _partidaXPedimento.IdPaisOrigenDestino = pais;
            _partidaXPedimento.IdTasaXPedimento = valor_taxesxpedimentosaaim3;

            bool problema = false;

            // When the business layer finds a matching rate, nothing is written and the flag makes
            // the warning show after rebinding.
            if (_ParitdaBLL.ExistTasaContribucionXPedimento(_partidaXPedimento) == false)
            {

                // The rate is inserted before the contribution, and both receive the same tax,
                // rate type, rate, country, payment form and existing rate key.
                MELTEMEX.SupplyTrack.Clases.clsPrepedimento.InsertarTasaXPedimentoSAAIM3(SupplyTrack.Tools.ApplicationSettings.ConnectionString, this.IdPedimento, IdPartida, identificator, tipo_tasa, tasa, pais, null, true, valor_taxesxpedimentosaaim3, Forma_pago);

                MELTEMEX.SupplyTrack.Clases.clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(SupplyTrack.Tools.ApplicationSettings.ConnectionString, this.IdPedimento, IdPartida, identificator, Forma_pago, monto, pais, tipo_tasa, tasa, valor_taxesxpedimentosaaim3);             
            }
            else
            {
                problema = true;
            }
            // The tax text is read before EditIndex is reset and the grid rebound, because
            // rebinding replaces the edit row and its controls.
            DropDownList taxes = (DropDownList)grdContribucionesXPedimento.Rows[e.RowIndex].FindControl("ddlTaxes");
            string taxesselected = taxes.SelectedItem.Text;
            

            grdContribucionesXPedimento.EditIndex = -1;
            loadGrid();
            // Set after loadGrid, so the warning replaces whatever text loadGrid put in the label.
            if (problema)
            {
                ((System.Web.UI.WebControls.Label)lblMensajes).ForeColor = System.Drawing.Color.Red;
                lblMensajes.Text = Resources.SupplyTrack.SameTaxPedimento;
            }
            // Picking the tax whose text is "DTA" starts a VAT and DTA recalculation for the
            // pre-declaration, whether or not the insert took place.
            if (taxesselected == "DTA")
            {
                PedimentoBLL _PartidaBLL = new PedimentoBLL(getLoginInfo());
                _PartidaBLL.RecalcularIVAyDTAPartida(this.IdPedimento);
            }
        }

        /// <summary>
        /// Leaves edit mode without saving and rebinds from the database.
        /// </summary>
        protected void grdContribucionesXPedimento_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdContribucionesXPedimento.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// The delete uses only the row's IdTasasXPedimentoSAAIM3 key, wrapped in an ObjectWS ID.
        /// </summary>
        protected void grdContribucionesXPedimento_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            PartidaXPedimentoBLL _partidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());

            int id_taxesxpedimento3 = (int)grdContribucionesXPedimento.DataKeys[e.RowIndex].Values["IdTasasXPedimentoSAAIM3"];
            ObjectWS _contribuciones = new ObjectWS();
            _contribuciones.ID = id_taxesxpedimento3;
            _partidaXPedimentoBLL.DeleteContribucionesPorPartida(_contribuciones);
            loadGrid();
        }

        /// <summary>
        /// Handles the footer buttons: "AddNew" saves the footer values and "CancelNew" hides the
        /// footer. Both rebind the grid.
        /// </summary>
        protected void grdContribucionesXPedimento_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("AddNew"))
            {
                ((System.Web.UI.WebControls.Label)lblMensajes).ForeColor = System.Drawing.Color.FromName("#006699");
                lblMensajes.Text = "";
                PartidaXPedimentoBLL _partidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                int idPartida = int.MinValue;

                // Footer controls use the same IDs as the edit template with an "N" suffix.
                DropDownList ddlTaxes = (DropDownList)grdContribucionesXPedimento.FooterRow.FindControl("ddlTaxesN");
                int identificator = Convert.ToInt32(ddlTaxes.SelectedValue);
                DropDownList ddlPaymentsForms = (DropDownList)grdContribucionesXPedimento.FooterRow.FindControl("ddlPaymentsFormsN");
                string Forma_pago = ddlPaymentsForms.SelectedItem.Text;
                TextBox txtAmout = (TextBox)grdContribucionesXPedimento.FooterRow.FindControl("txtAmountN");
                float monto = Convert.ToSingle(txtAmout.Text);
                TextBox txtTaxValue = (TextBox)grdContribucionesXPedimento.FooterRow.FindControl("txtTaxValueN");
                float tasa = Convert.ToSingle(txtTaxValue.Text);
                TextBox txtRateType = (TextBox)grdContribucionesXPedimento.FooterRow.FindControl("txtRateTypeN");
                string tipo_tasa = txtRateType.Text;
                int pais = _partidaXPedimentoBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsForms.SelectedValue));
                PartidaXPedimento _partidaXPedimento = new PartidaXPedimento();
                _partidaXPedimento.IdPrePedimento = this.IdPedimento;
                _partidaXPedimento.IdPartida = idPartida;
                _partidaXPedimento.IdCuota = identificator;
                _partidaXPedimento.Tasa = (decimal)tasa;
                _partidaXPedimento.TipoTasa = tipo_tasa;
                _partidaXPedimento.FormaPago = Forma_pago;
                _partidaXPedimento.IdPaisOrigenDestino = pais;

                if (_partidaXPedimentoBLL.ExistTasaContribucionXPedimento(_partidaXPedimento) == false)
                {

                    // -1 as the rate key, where the edit path passes the row's existing key.
                    MELTEMEX.SupplyTrack.Clases.clsPrepedimento.InsertarTasaXPedimentoSAAIM3(SupplyTrack.Tools.ApplicationSettings.ConnectionString, this.IdPedimento, idPartida, identificator, tipo_tasa, tasa, pais, null, true, -1, Forma_pago );

                    MELTEMEX.SupplyTrack.Clases.clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(SupplyTrack.Tools.ApplicationSettings.ConnectionString, this.IdPedimento, idPartida, identificator, Forma_pago, monto, pais, tipo_tasa, tasa, -1);
                }
                else
                {
                    ((System.Web.UI.WebControls.Label)lblMensajes).ForeColor = System.Drawing.Color.Red;
                    lblMensajes.Text = Resources.SupplyTrack.SameTaxPedimento;
                }
                
                // The footer is hidden after the attempt, whether the insert ran or the duplicate
                // warning showed.
                grdContribucionesXPedimento.ShowFooter = false;
                loadGrid();
            }
            if (e.CommandName.Equals("CancelNew"))
            {
                grdContribucionesXPedimento.ShowFooter = false;
                loadGrid();
            }
        }

        /// <summary>
        /// Shows the footer so a new contribution can be typed in, then moves focus to its tax
        /// list.
        /// </summary>
        protected void New_Contribucion(object sender, EventArgs e)
        {
            grdContribucionesXPedimento.ShowFooter = true;
            loadGrid();                
            string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

            // The item-level breakdown is queried here only when the grid is empty; its table
            // supplies the column layout for the placeholder row.
            System.Data.DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDesgloseContribucionesPartida(connectionString,int.Parse(Request.QueryString["IdPrepedimento"].ToString())).Tables[0];
            // A GridView with no rows renders no footer. Binding one empty row and hiding it makes
            // the footer appear, e.g. 0 rows → 1 hidden row plus a visible footer.
            if (grdContribucionesXPedimento.Rows.Count == 0)
            {
                dt.Rows.Clear();
                // An empty object array fills every column of the added row with its default.
                dt.Rows.Add(new object[] { });
                grdContribucionesXPedimento.DataSource = dt;
                grdContribucionesXPedimento.DataBind();
                grdContribucionesXPedimento.Rows[0].Visible = false;
            }
            DropDownList ddlTaxes = (DropDownList)grdContribucionesXPedimento.FooterRow.FindControl("ddlTaxesN");
            ddlTaxes.Focus();

        }
         
        #endregion

        #region Métodos

        /// <summary>
        /// Returns the item-level taxes with a "(---)" entry, ID -1, first, so a list bound to it
        /// starts on the placeholder.
        /// </summary>
        public IList<ObjectWS> lstTaxesNivelPartida()
        {
            PartidaXPedimentoBLL _ParitdaBLL = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> lstTaxes = new List<ObjectWS>();
            lstTaxes = _ParitdaBLL.SelectTaxesNivelPartida();

            ObjectWS objTax = new ObjectWS();
            objTax.Value = "(---)";
            objTax.ID = -1;
            lstTaxes.Insert(0, objTax);
            return lstTaxes;
        }

        /// <summary>
        /// Same pattern for payment forms: "(---)" with ID -1 is put at index 0 ahead of the
        /// business layer's list.
        /// </summary>
        public IList<ObjectWS> lstPaymentForm()
        {
            PartidaXPedimentoBLL _ParitdaBLL = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> lstPaymentForm = new List<ObjectWS>();
            lstPaymentForm = _ParitdaBLL.SelectPaymentForm();

            ObjectWS objPaymentForm = new ObjectWS();
            objPaymentForm.Value = "(---)";
            objPaymentForm.ID = -1;
            lstPaymentForm.Insert(0, objPaymentForm);
            return lstPaymentForm;
        }
        #endregion

        /// <summary>
        /// The PreRender handler is attached before base.OnInit runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// The only place shown that attaches the private PreRender handler to the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdContribucionesXPedimento.PreRender += new System.EventHandler(this.grdContribucionesXPedimento_PreRender);
        }

    }
}
