/*
 * Lets a user list, add, edit and delete the standard-cost entries of one part, each with a cost,
 * a validity start and end date and a currency, for the part whose id comes in the IdParte query
 * string. Page_Load localizes the page on every request and, on the first request only, applies
 * role limits and fills the currency combo and the grid from clsPartes and clsCatalogos. The
 * record being edited is tracked in the hidden txtIdCostoEstandar field: empty means a new entry,
 * otherwise it holds the id from grid cell 1. A pop-up panel adds a new catalog entry and refills
 * the combo whose ID and domain were stored in ViewState when the panel was opened.
 */
#region Using Directives

using System;
using System.Data;
using System.Configuration;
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
using SupplyTrack.Resources;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
#endregion

namespace SupplyTrack.Forms
{
    /// <summary>
    /// Grid column layout is relied on by index throughout: 0 select link, 1 record id, 2 cost, 3
    /// start date, 4 end date, 5 currency value, 6 currency name, 7 delete checkbox.
    /// </summary>
    public class CostoEstandar : SupplyTrackPage   
    {
        #region Controles
        protected System.Web.UI.WebControls.Label lblPartePlanta;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.TextBox txtCostoEstandar;
        protected System.Web.UI.WebControls.RequiredFieldValidator recCostoEstandar;
        protected System.Web.UI.WebControls.CompareValidator cvCost;
        protected System.Web.UI.WebControls.DropDownList cmbMonedas;
        /// <summary>
        /// Hidden field that carries a newly created catalog id between the pop-up save and the
        /// combo that should show it.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCatalogo;
        protected System.Web.UI.WebControls.CompareValidator cvCurrency;
        protected System.Web.UI.WebControls.TextBox txtVigenciaIni;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected DrameTec.Calendar2.Calendar calVigenciaIni;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvInitialDate;
        protected System.Web.UI.WebControls.CompareValidator compVigenciaIni;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected System.Web.UI.WebControls.TextBox txtVigenciaFin;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected DrameTec.Calendar2.Calendar calVigenciaFin;
        protected System.Web.UI.WebControls.CompareValidator compVigenciaFinal;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected System.Web.UI.WebControls.Label lblPeriodo;
        /// <summary>
        /// Id of the cost entry being edited; empty while entering a new one, and set to the id
        /// returned by the save call afterwards.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputText txtIdCostoEstandar;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.WebControls.CustomValidator custError;
        /// <summary>
        /// Pop-up panel for adding a catalog entry, shown by VentanaCatalogos and hidden again on
        /// save or close.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divCatalogos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblNombreCat;
        protected System.Web.UI.WebControls.Button btnCerrarCat;
        protected System.Web.UI.WebControls.TextBox txtNomCatEs;
        protected System.Web.UI.WebControls.TextBox txtNomCatEn;
        protected System.Web.UI.WebControls.TextBox txtDesCatEs;
        protected System.Web.UI.WebControls.TextBox txtDesCatEn;
        protected System.Web.UI.WebControls.Button btnOK;
        protected System.Web.UI.WebControls.Label lblMensajes;
        protected System.Web.UI.HtmlControls.HtmlTable tblEncabezado;
        protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
        protected System.Web.UI.WebControls.DataGrid grdCostosEstandar;
        protected System.Web.UI.WebControls.ValidationSummary valErrores;
        /// <summary>
        /// Resource manager created in Page_Load, so any handler that reads it depends on Page_Load
        /// having run first in the same request.
        /// </summary>
        protected ResourceManager LocRM;
        #endregion

        #region Page_Load

        /// <summary>
        /// Runs on every request, including postbacks, before the button and grid event handlers,
        /// so the culture and LocRM are ready for them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught here and shown through custError;
            // other failures such as a bad IdParte or a missing culture propagate.
            try
            {
                /**********Manejo de sesiones***************/
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // Both the formatting culture and the UI culture come from the session's culture
                // code, which also drives the date text parsed later.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource base name is read from the AppStrings application setting and
                // looked up in this assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                /*******************************************/


                string strNoCompania = string.Empty;
                // Stays true when IdParte is missing, so the label then shows the plant-part
                // prefix with an empty company number.
                bool bPartePlanta = true;
                if(Request.QueryString["IdParte"] != null)
                {
                    int id = int.Parse(Request.QueryString["IdParte"]);
                    ParteBLL bllParte = new ParteBLL(getLoginInfo());
                    Parte objParte = bllParte.Select(id);
                    // TipoP picks between the plant-part and plant-model captions for the header
                    // label.
                    bPartePlanta = objParte.TipoP;
                    strNoCompania = objParte.NumeroCompania;
                }

                if(bPartePlanta)
                    lblPartePlanta.Text = " " + LocRM.GetString("PartePlanta") + ": " + strNoCompania;
                else
                    lblPartePlanta.Text = " " + LocRM.GetString("ModeloPlanta") + ": " + strNoCompania;
                btnAplicar.Text = LocRM.GetString("Aplicar");
                btnEliminar.Text = LocRM.GetString("Eliminar");
                compVigenciaIni.ToolTip = LocRM.GetString("regIncorrecto");
                compVigenciaFinal.ToolTip = LocRM.GetString("regIncorrecto");
                recCostoEstandar.ToolTip = LocRM.GetString("reqRequerido1");
                // Columns 1 and 5 get no header here; they hold the record id and the currency
                // value read back by the handlers.
                grdCostosEstandar.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                grdCostosEstandar.Columns[2].HeaderText = LocRM.GetString("CostoEstandar");
                grdCostosEstandar.Columns[3].HeaderText = LocRM.GetString("VigenciaIni");
                grdCostosEstandar.Columns[4].HeaderText = LocRM.GetString("VigenciaFin");
                grdCostosEstandar.Columns[6].HeaderText = LocRM.GetString("Moneda");
                grdCostosEstandar.Columns[7].HeaderText = LocRM.GetString("Eliminar");

                string strConnectionString = ApplicationSettings.ConnectionString;
                // Role checks, combo filling and the first grid binding happen once; on postbacks
                // the controls keep their state from view state.
                if(!IsPostBack)
                {

                    Restricciones();
                    divCatalogos.Visible = false;
                    // Domain 2 is the currency catalog, the same domain passed to VentanaCatalogos
                    // for the currency pop-up.
                    DataTable dt = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 2, true, Session["culture"].ToString()).Tables[0];
                    LlenarCombo(cmbMonedas, dt, "Nombre", "IdCatalogo", true);

                    grdCostosEstandar.DataSource = DesplegarCostos();
                    grdCostosEstandar.DataBind();
                    // The header table is shown only when the part already has cost entries.
                    if(grdCostosEstandar.Items.Count > 0)
                        tblEncabezado.Visible = EncabezadoGrid.Visible = true;
                    else
                        tblEncabezado.Visible = EncabezadoGrid.Visible = false;
                }

                // When a catalog id was left in the hidden field, the currency combo is refilled
                // and that id selected if it exists, then the field is cleared so this runs once.
                if(txtIdCatalogo.Value != string.Empty)
                {
                    DataView dv = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 2, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = " nombre asc ";
                    LlenarCombo(cmbMonedas, dv.Table, "Nombre", "IdCatalogo", true);
                    if(cmbMonedas.Items.FindByValue(txtIdCatalogo.Value) != null)
                        cmbMonedas.SelectedValue = txtIdCatalogo.Value;
                    txtIdCatalogo.Value = string.Empty;
                }
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Saves the form as a new entry or as an update of the entry in txtIdCostoEstandar, then
        /// refreshes the grid and the period label.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops when any page validator failed, so the parsing below assumes the cost,
                // dates and currency already passed validation.
                if(!Page.IsValid)
                    return;

                // Duplicate-date check for new entries only: if any grid row shows the same start
                // text or the same end text as typed, the save is refused. The comparison is on
                // displayed text, so it only matches when the grid and the textbox use the same
                // date format.
                if(txtIdCostoEstandar.Value == string.Empty)
                {
                    for(int i = 0; i < grdCostosEstandar.Items.Count; i++)
                    {
                        if(grdCostosEstandar.Items[i].Cells[3].Text.Trim() == txtVigenciaIni.Text ||
                            grdCostosEstandar.Items[i].Cells[4].Text.Trim() == txtVigenciaFin.Text)
                        {
                            custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("ErrorFechasRepetidas");
                            custError.IsValid = false;
                            return;
                        }
                    }
                }

                // int.MinValue tells AplicarCostoEstandar to create a new entry instead of
                // updating one.
                int iIdCostoEstandar = int.MinValue;
                if(txtIdCostoEstandar.Value != string.Empty)
                    iIdCostoEstandar = int.Parse(txtIdCostoEstandar.Value.Trim());

                string strConnectionString = ApplicationSettings.ConnectionString;

                // Dates are sent as eight-digit year-month-day strings, parsed with the current
                // culture set in Page_Load; an empty textbox is sent as an empty string.
                string iVigenciaIni = string.Empty;
                string iVigenciaFin = string.Empty;
                if(txtVigenciaIni.Text != string.Empty) iVigenciaIni = Convert.ToDateTime(txtVigenciaIni.Text).ToString("yyyyMMdd");
                if(txtVigenciaFin.Text != string.Empty) iVigenciaFin = Convert.ToDateTime(txtVigenciaFin.Text).ToString("yyyyMMdd");

                // The save call returns the entry id, which is kept in the hidden field so a later
                // click updates this entry instead of inserting another.
                txtIdCostoEstandar.Value = clsPartes.AplicarCostoEstandar(strConnectionString, iIdCostoEstandar, Convert.ToInt32(Request.QueryString["IdParte"])
                   , float.Parse(txtCostoEstandar.Text.Trim()), iVigenciaIni, iVigenciaFin, int.Parse(cmbMonedas.SelectedValue), Session["Culture"].ToString()).ToString();
                // A returned -1 means the save was refused and is reported through the localized
                // BLL232 message.
                if(txtIdCostoEstandar.Value == "-1")
                {
                    throw new SupplyTrackValidationException(Resources.Errors.BLL232);
                }

                // With no selected row the grid is reloaded from the database; with a selected row
                // only that row's cells are overwritten locally, without rebinding.
                if(grdCostosEstandar.SelectedIndex == -1)
                {
                    grdCostosEstandar.DataSource = DesplegarCostos();
                    grdCostosEstandar.DataBind();
                    tblEncabezado.Visible = EncabezadoGrid.Visible = true;
                }
                else
                {
                    grdCostosEstandar.SelectedItem.Cells[2].Text = txtCostoEstandar.Text;
                    grdCostosEstandar.SelectedItem.Cells[3].Text = txtVigenciaIni.Text;
                    grdCostosEstandar.SelectedItem.Cells[4].Text = txtVigenciaFin.Text;
                    grdCostosEstandar.SelectedItem.Cells[5].Text = cmbMonedas.SelectedValue;
                }
                CalcularPeriodo();

            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Starts a new entry: clearing the id and the grid selection makes the next Aplicar click
        /// insert.
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                txtIdCostoEstandar.Value = string.Empty;
                grdCostosEstandar.SelectedIndex = -1;
                LimpiarCampos();
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Loads the chosen grid row into the form so the next Aplicar click updates it.
        /// </summary>
        protected void grdCostosEstandar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An "en" session code is turned into the specific en-US culture; other codes are
                // used as they stand.
                if(Session["culture"].ToString() == "en")
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
                else
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

                // Cell 1 holds the entry id, which switches btnAplicar_Click into update mode.
                txtIdCostoEstandar.Value = grdCostosEstandar.SelectedItem.Cells[1].Text.Trim();
                txtCostoEstandar.Text = grdCostosEstandar.SelectedItem.Cells[2].Text.Trim();
                txtVigenciaIni.Text = grdCostosEstandar.SelectedItem.Cells[3].Text.Trim();
                txtVigenciaFin.Text = grdCostosEstandar.SelectedItem.Cells[4].Text.Trim();
                // The currency value from cell 5 is matched against the combo values; if none
                // matches, the combo keeps its current selection.
                BuscarEnCombo(cmbMonedas, grdCostosEstandar.SelectedItem.Cells[5].Text.Trim());
                CalcularPeriodo();
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes every grid row whose checkbox in cell 7 is checked, by the id in cell 1, then
        /// reloads the grid.
        /// </summary>
        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid only marks custError invalid; the method still goes on to the loop
                // and the rebind.
                if(grdCostosEstandar.Items.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("NoHayRegistrosEliminar");
                    custError.IsValid = false;
                }

                string strConnectionString = ApplicationSettings.ConnectionString;
                for(int i = 0; i < grdCostosEstandar.Items.Count; i++)
                {
                    // The checkbox is taken as the second child control of cell 7; a change to the
                    // template layout of that column breaks this cast.
                    CheckBox chk = (CheckBox)grdCostosEstandar.Items[i].Cells[7].Controls[1];
                    if(chk.Checked)
                        clsPartes.EliminarCostoEstandar(strConnectionString
                            , int.Parse(grdCostosEstandar.Items[i].Cells[1].Text.Trim()));
                }
                grdCostosEstandar.DataSource = DesplegarCostos();
                grdCostosEstandar.DataBind();
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region Events Combos
        /// <summary>
        /// Opens the catalog pop-up for the currency combo with domain 2, the caption "Monedas",
        /// and the panel placed 146 from the top and 20 from the left.
        /// </summary>
        private void btnMonedas_Click(object sender, EventArgs e)
        {
            try
            {
                VentanaCatalogos(cmbMonedas, "2", "Monedas", 146, 20);
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region Catalogos
        /// <summary>
        /// Saves a new catalog entry into the domain stored by VentanaCatalogos, then refills and
        /// selects it in the combo whose ID was stored with it.
        /// </summary>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // All four fields, the Spanish and English name and description, are required;
                // otherwise a message is shown and the panel stays open.
                if(txtDesCatEn.Text == string.Empty ||
                    txtDesCatEs.Text == string.Empty ||
                    txtNomCatEn.Text == string.Empty ||
                    txtNomCatEs.Text == string.Empty)
                {
                    lblMensajes.Text = LocRM.GetString("reqRequerido");
                    return;
                }
                string strConnectionString = ApplicationSettings.ConnectionString;
                // int.MinValue makes this an insert; the returned id is kept in txtIdCatalogo for
                // selecting the new item below.
                txtIdCatalogo.Value = clsCatalogos.Aplicar(strConnectionString, int.MinValue, Convert.ToInt32(ViewState["IdDominioCat"])
                    , txtNomCatEs.Text, txtNomCatEn.Text, txtDesCatEs.Text, txtDesCatEn.Text, true, "", "", "").ToString();
                DataTable Tabla = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, Convert.ToInt32(ViewState["IdDominioCat"]), true, Session["culture"].ToString()).Tables[0];

                // The target combo is searched for only among the direct children of the page's
                // second control, by the ID saved in ViewState; if it isn't found there, nothing
                // is refilled.
                for(int i = 0; i < Controls[1].Controls.Count; i++)
                {
                    if(Controls[1].Controls[i].ID == ViewState["ComboCat"].ToString().Trim())
                    {
                        LlenarCombo((DropDownList)Controls[1].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim()), Tabla, "Nombre", "IdCatalogo", true);
                        ((DropDownList)Controls[1].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim())).SelectedValue = txtIdCatalogo.Value.Trim();
                        ((DropDownList)Controls[1].Controls[i].FindControl(ViewState["ComboCat"].ToString().Trim())).SelectedValue = txtIdCatalogo.Value.Trim();
                        break;
                    }
                }
                // Clearing the catalog controls also empties txtIdCatalogo, so the Page_Load
                // refill block does not run again on the next postback.
                LimpiarContorolesCatalogos();
                divCatalogos.Visible = false;
            }
            catch(SupplyTrackValidationException ex)
            {
                // A validation failure is shown inside the pop-up: the general message in
                // lblMensajes and the exception text in the panel's title element.
                lblMensajes.Text = LocRM.GetString("Información Repetida");
                lblNombreCat.InnerText = ex.Message;
            }
        }

        /// <summary>
        /// Closes the catalog pop-up without saving and discards whatever was typed.
        /// </summary>
        protected void btnCerrarCat_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarContorolesCatalogos();
                divCatalogos.Visible = false;
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Sets the localized caption of the select link in column 0 as each data row is bound;
        /// header, footer and other row types are left alone.
        /// </summary>
        private void grdCostosEstandar_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch(e.Item.ItemType)
                {
                    // Item and AlternatingItem fall through to the SelectedItem case, so all three
                    // row types get the same caption.
                    case ListItemType.Item:

                    case ListItemType.AlternatingItem:

                    case ListItemType.SelectedItem:
                        // Skips the caption when LocRM hasn't been created yet, as binding can
                        // only use it after Page_Load has set it.
                        if(LocRM != null)
                            ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        break;
                } //Fin Switch
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Registers the client call Formato() every time the update panel loads, so it runs again
        /// after partial postbacks as well.
        /// </summary>
        protected void UpdatePanel1_Load(object sender, EventArgs e)
        {
            try
            {
                // The script key is the current time text, so each request registers under a key
                // different from earlier ones.
                ScriptManager.RegisterStartupScript(this.Page, GetType(), DateTime.Now.ToString(), "Formato();", true);
            }
            catch(SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// función para llenar un combo bond a un data table
        /// </summary>
        /// <param name="Combo">el combo a llenar</param>
        /// <param name="tblTabla">la data table origen de los datos</param>
        /// <param name="strTexto">el nombre de la columnatexto para el combo</param>
        /// <param name="strValor">el nombre de la columna valor para el combo</param>
        /// <param name="AgregarItem">True agrega el elemento selecccione</param>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Binds the table to the combo using the given text and value column names.
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            // With AgregarItem the "(------)" placeholder is appended last with value "-1" and
            // selected, so "-1" in this page means no currency chosen.
            if(AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Reads the cost entries of the IdParte part and hides the grid when there are none. A
        /// missing IdParte is converted to 0 by Convert.ToInt32.
        /// </summary>
        private DataTable DesplegarCostos()
        {
            DataTable dt = null;
            string strConnectionString = ApplicationSettings.ConnectionString;
            dt = clsPartes.ConsultarCostoEstandarXParte(strConnectionString
                , Convert.ToInt32(Request.QueryString["IdParte"]), Session["culture"].ToString()).Tables[0];

            if(dt.Rows.Count > 0)
                grdCostosEstandar.Visible = true;
            else
                grdCostosEstandar.Visible = false;

            return dt;
        }

        /// <summary>
        /// Linear search that selects the first item whose value equals Valor exactly; with no
        /// match the selection is left unchanged.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            for(int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if(Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Resets the form for a new entry; the currency returns to the "-1" placeholder added by
        /// LlenarCombo.
        /// </summary>
        private void LimpiarCampos()
        {
            txtCostoEstandar.Text = string.Empty;
            txtVigenciaFin.Text = string.Empty;
            txtVigenciaIni.Text = string.Empty;
            calVigenciaIni.SelectedDate = DateTime.MinValue;
            calVigenciaFin.SelectedDate = DateTime.MinValue;
            cmbMonedas.SelectedValue = "-1";

        }

        /// <summary>
        /// Names the validity period from the whole number of 30-day blocks between start and end
        /// date. For example 90 days gives 3 and Trimestral, 365 days gives 12 (12.16 floored) and
        /// Anual, and 59 days gives 1 and Mensual.
        /// </summary>
        private void CalcularPeriodo()
        {
            string strConnectionString = ApplicationSettings.ConnectionString;
            string iPeriodo = string.Empty;
            DateTime dtN;
            // Only the end date is checked with TryParse; an empty or unparseable end date leaves
            // the period text empty.
            bool bFecha = DateTime.TryParse(txtVigenciaFin.Text, out dtN);
            if(txtVigenciaFin.Text != string.Empty && bFecha)
            {
                iPeriodo = Math.Floor(Convert.ToDateTime(txtVigenciaFin.Text).Subtract(Convert.ToDateTime(txtVigenciaIni.Text)
                    ).TotalDays / 30).ToString();
            }
            // Any count without a case, such as 0, 5 or 7, clears the label.
            switch(iPeriodo)
            {
                case "1":
                    lblPeriodo.Text = LocRM.GetString("Mensual");
                    break;
                case "2":
                    lblPeriodo.Text = LocRM.GetString("Bimensual");
                    break;
                case "3":
                    lblPeriodo.Text = LocRM.GetString("Trimestral");
                    break;
                case "4":
                    lblPeriodo.Text = LocRM.GetString("Cuatrimestral");
                    break;
                case "6":
                    lblPeriodo.Text = LocRM.GetString("Semestral");
                    break;
                case "12":
                    lblPeriodo.Text = LocRM.GetString("Anual");
                    break;
                default:
                    lblPeriodo.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Prepares the catalog pop-up: the domain id and the target combo's ID are stored in
        /// ViewState for btnOK_Click to read on the save postback, then the panel is shown.
        /// </summary>
        private void VentanaCatalogos(DropDownList ComboCat, string IdDominioCat, string Nombre, int Top, int Left)
        {
            ViewState.Remove("IdDominioCat");
            ViewState.Remove("ComboCat");
            ViewState.Add("IdDominioCat", IdDominioCat);
            ViewState.Add("ComboCat", ComboCat.ID);
            lblNombreCat.InnerHtml = Nombre;
            divCatalogos.Visible = true;
            divCatalogos.Style.Remove(Top.ToString());
            divCatalogos.Style.Remove("left");
            // The top and left values are added as plain numbers without a unit.
            divCatalogos.Style.Add("top", Top.ToString());
            divCatalogos.Style.Add("left", Left.ToString());
        }

        /// <summary>
        /// Empties the pop-up's inputs, message and the pending catalog id so the next opening
        /// starts blank.
        /// </summary>
        private void LimpiarContorolesCatalogos()
        {
            txtDesCatEn.Text = string.Empty;
            txtDesCatEs.Text = string.Empty;
            txtNomCatEn.Text = string.Empty;
            txtNomCatEs.Text = string.Empty;
            txtIdCatalogo.Value = string.Empty;
            lblMensajes.Text = string.Empty;
        }
        /// <summary>
        /// Without role "904" the new, apply and delete buttons are disabled. This runs only on the
        /// first request, and the disabled state then carries across postbacks through the
        /// controls' view state.
        /// </summary>
        private void Restricciones()
        {
            SecurityBLL sec = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if(!sec.IsInRole("904"))
            {
                btnNuevo.Enabled = false;
                btnAplicar.Enabled = false;
                btnEliminar.Enabled = false;
            }
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// Wires the grid's ItemDataBound handler before base initialization, so it is in place
        /// before Page_Load binds the grid.
        /// </summary>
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
            this.grdCostosEstandar.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdCostosEstandar_ItemDataBound);

        }
        #endregion
    }
}
