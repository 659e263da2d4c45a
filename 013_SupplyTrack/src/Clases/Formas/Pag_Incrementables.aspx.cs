/*
 * Web Forms page for recording, editing and deleting the incrementable charges of the prepedimento
 * named by the IdPrepedimento query string value, each tagged with one of the type codes S, F, E
 * or O. On the first request Page_Load sets the thread culture from the session, localizes
 * validators, grid headers and buttons, fills the type and currency combos and binds the grid.
 * Saving and deleting go through static data-access calls, and each one is bracketed by reads of
 * the pedimento header values so the change in commercial, customs and USD values can be written
 * to the action log before the grid is rebound. While the grid binds, ItemDataBound adds each row
 * into the three float total fields and writes the totals into the footer. Selecting a row copies
 * its cells into the edit fields and reruns the insurance lookup, which can recompute the amount
 * from the insurance's fixed quantity or from a percentage of the linked invoices.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public class Incrementables : SupplyTrackPage
    {
        #region Locals

        /// <summary>
        /// Rebuilt in Page_Load on every request; ItemDataBound and NombreIncrementable read it, so
        /// it is null until Page_Load has run.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Running totals for the amount, USD and MN columns; CargarGrid zeroes them before
        /// binding, ItemDataBound adds every data row, and the footer shows the result. They live
        /// only for one request; only the MN total is kept in ViewState.
        /// </summary>
        protected float fltTotalImporte;
        protected float fltTotalImporteUSD;
        protected float fltTotalImporteMN;

        #endregion
        #region Declaracion de Variables

        #region Declaracion de Web Controls

        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;

        protected HtmlTable Table2;

        protected Button btnNew;
        protected Button btnClearFields;
        protected HtmlInputButton btnClose;

        protected DropDownList cboIncrementable;
        protected CompareValidator compIncrementable;
        protected TextBox txtInsuranceNumber;
        protected Button btnInsuranceValidation;
        protected TextBox txtDescripcion;
        protected Label lblInsuranceDescription;
        protected Label lblInsuranceSupplier;
        protected Label lblInsuranceType;
        /// <summary>
        /// Id of the linked insurance, reset to "-1" by LimpiarCampos; btnAplicar reads it with
        /// int.Parse, so it must always hold an integer string.
        /// </summary>
        protected HiddenField hdnIdIsurance;
        protected TextBox txtFactura;
        protected TextBox txtFecha;
        protected DrameTec.Calendar2.Calendar CalendarFecOrdenIni;
        protected RequiredFieldValidator reqFecha;
        protected CompareValidator compFecha;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected TextBox txtImporte;
        protected RequiredFieldValidator reqImporte;
        protected CompareValidator compImporte;
        protected DropDownList cboMoneda;
        protected CompareValidator compMoneda;
        protected TextBox txtFactorMoneda;
        protected RequiredFieldValidator reqFactorMoneda;
        protected CompareValidator compFactorMoneda;
        protected Label lblImporteUSD;
        protected Label lblImporteMN;

        protected CustomValidator cust;
        protected ValidationSummary valError;
        protected Button btnAplicar;
        protected Button btnEliminar;
        protected Button btnRegresar;
        protected Button btnImagen;

        protected HtmlTable tblGrid;
        protected HtmlGenericControl EncabezadoGrid;
        protected DataGrid grdIncrementables;
        protected Label lblModifiedWarning;
        #endregion

        #endregion

        #region Page Events

        /// <summary>
        /// Initializes the Incrementables screen using the default parameters
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Culture name comes from the "culture" session value; float and date parsing
                // later in the page follow this culture. Only SupplyTrackValidationException is
                // caught below, so any other failure here propagates.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // Resource base name is read from the AppStrings application setting and resolved
                // against this assembly.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Localization, combo loading and the first grid bind happen once; on postbacks
                // the controls keep their state through view state.
                if (!IsPostBack)
                {
                    compIncrementable.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFecha.ErrorMessage = LocRM.GetString("reqRequerido");
                    compFecha.ErrorMessage = LocRM.GetString("regIncorrecto");
                    reqImporte.ErrorMessage = LocRM.GetString("reqRequerido");
                    compImporte.ErrorMessage = LocRM.GetString("regIncorrecto");
                    compMoneda.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqFactorMoneda.ErrorMessage = LocRM.GetString("reqRequerido");
                    compFactorMoneda.ErrorMessage = LocRM.GetString("regIncorrecto");

                    // Column indexes must match the grid markup; ItemDataBound and
                    // grdIncrementables_SelectedIndexChanged read cells by the same positions (1
                    // type code, 3 description, 4 invoice, 5 date, 6 currency Id, 8 amount, 9
                    // factor, 10 USD, 11 MN, 13 insurance Id).
                    grdIncrementables.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdIncrementables.Columns[2].HeaderText = LocRM.GetString("Incrementable");
                    grdIncrementables.Columns[4].HeaderText = LocRM.GetString("Factura");
                    grdIncrementables.Columns[7].HeaderText = LocRM.GetString("Moneda");
                    grdIncrementables.Columns[8].HeaderText = LocRM.GetString("Importe");
                    grdIncrementables.Columns[10].HeaderText = LocRM.GetString("ImporteUSD");
                    grdIncrementables.Columns[11].HeaderText = LocRM.GetString("ImporteMN");
                    grdIncrementables.Columns[12].HeaderText = LocRM.GetString("Eliminar");
                    grdIncrementables.Columns[7].FooterText = LocRM.GetString("Totales") + ":";
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnEliminar.Text = LocRM.GetString("Eliminar");
                    btnRegresar.Text = LocRM.GetString("Regresar");

                    // Values S, F, E and O are the same codes NombreIncrementable maps back to
                    // localized names; "-1" is the placeholder that LimpiarCampos restores.
                    cboIncrementable.Items.Add(new ListItem("(---)", "-1"));
                    cboIncrementable.Items.Add(new ListItem(LocRM.GetString("Seguros"), "S"));
                    cboIncrementable.Items.Add(new ListItem(LocRM.GetString("Fletes"), "F"));
                    cboIncrementable.Items.Add(new ListItem(LocRM.GetString("Embalajes"), "E"));
                    cboIncrementable.Items.Add(new ListItem(LocRM.GetString("Otros"), "O"));

                    // Currency catalog for the session culture; CargarCombo sorts it by Nombre,
                    // uses IdCatalogo as value and, because "-1" is passed, leaves the appended
                    // placeholder selected.
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo
                        (ApplicationSettings.ConnectionString, int.MinValue, (int)Enums.Catalago.Divisas, true, Session["Culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboMoneda, dv, "Nombre", "IdCatalogo", "Nombre", "-1");

                    // A null Id means no saved row is being edited; btnAplicar then sends
                    // int.MinValue to the save call.
                    ViewState.Add("Id", null);
                    ViewState.Add("TotalIncrementablesMN", 0);

                    // CargarGrid parses IdPrepedimento with int.Parse, so a missing or non-numeric
                    // value fails here even though the warning check below uses TryParse.
                    CargarGrid();

                    // The modified warning is shown only when the query string value parses and
                    // the business layer reports a manual edit for that prepedimento.
                    int IdPrepedimento = -1;
                    if (Request.QueryString["IdPrepedimento"] != null && int.TryParse(Request.QueryString["IdPrepedimento"], out IdPrepedimento))
                    {
                        var objBLL = new PedimentoBLL(getLoginInfo());
                        lblModifiedWarning.Visible = objBLL.WasManuallyEdited(IdPrepedimento);
                    }
                }

                WEB.Scripts.Script objOScript = new WEB.Scripts.Script();
                // Registered once per page type: a client function built by the script helper from
                // the insurance search page URL, the unique ID of btnInsuranceValidation, the
                // client ID of txtInsuranceNumber and a 670 by 550 window size.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenInsuranceSearchWindow")) ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenInsuranceSearchWindow", objOScript.OpenPopUpWindow("OpenInsuranceSearchWindow", "../WEB/Forms/Pop_SearchInsurance.aspx", btnInsuranceValidation.UniqueID, txtInsuranceNumber.ClientID, 670, 550), true);

                // Registered against udpPage on every request, so IncrementalChange runs again
                // after each partial postback with the type combo element as its argument.
                ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "insuranceRefresh", "IncrementalChange(document.getElementById('" + cboIncrementable.ClientID + "'));", true);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                // Validation failures surface through the custom validator and the validation
                // summary instead of an error page.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }

        }

        #endregion

        #region Codigo Generado por el Diseñador de Web Forms
        /// <summary>
        /// This call is required by the ASP.NET Web Form Designer.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit so the two handlers are attached before
            // the page lifecycle raises events.
            base.OnInit(e);
        }

        /// <summary>
        /// Only the grid's ItemDataBound and the insurance lookup button are wired in code here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdIncrementables.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdIncrementables_ItemDataBound);
            this.btnInsuranceValidation.Click += new System.EventHandler(this.btnInsuranceValidation_Click);
        }

        #endregion

        #region Procedimientos y Funciones

        /// <summary>
        /// Loads the specific data to the selected combo.
        /// </summary>
        /// <param name="cbo">Combo to load information.</param>
        /// <param name="dv">DataView typed DataTable with the list of entities to load.</param>
        /// <param name="strSort">DataView.Rows.SortBy property which is the column to sort by.</param>
        /// <param name="strValue">Column to load into the DataValueField.</param>
        /// <param name="strText">Column to load into the DataTextField.</param>
        /// <param name="strSelectedValue">Value to select in the combo.</param>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue)
        {
            try
            {
                // Sort is set before DataBind so items appear ordered; the "(---)" placeholder is
                // added after binding, so it lands at the end of the list.
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                cbo.Items.Add(new ListItem("(---)", "-1"));

                // An unknown selected value falls back to "-1", which always exists because the
                // placeholder was just added.
                if (cbo.Items.FindByValue(strSelectedValue) == null)
                    cbo.SelectedValue = "-1";
                else
                    cbo.SelectedValue = strSelectedValue;
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Loads data from System.Data.DataSet onto the Incrementables data grid.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                // Totals must start at zero because ItemDataBound adds to them during DataBind
                // below.
                fltTotalImporte = 0;
                fltTotalImporteUSD = 0;
                fltTotalImporteMN = 0;

                // Query string value is parsed with int.Parse; a missing IdPrepedimento throws on
                // ToString.
                DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarIncrementablesXPrepedimento
                (ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdPrepedimento"].ToString()), Session["Culture"].ToString()).Tables[0];

                // With no rows the grid table and its header are both hidden, so the footer totals
                // are not shown either.
                tblGrid.Visible = (dt.Rows.Count > 0);

                grdIncrementables.DataSource = dt;
                grdIncrementables.DataBind();

                EncabezadoGrid.Visible = (dt.Rows.Count > 0);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears fields content on the Incrementables page.
        /// </summary>
        private void LimpiarCampos()
        {
            // Puts the form back into new-record mode: Id cleared, grid selection removed, delete
            // re-enabled, and the attachment button disabled because no saved row is selected.
            txtDescripcion.Text = string.Empty;
            txtFactura.Text = string.Empty;
            txtFecha.Text = string.Empty;
            txtImporte.Text = string.Empty;
            cboMoneda.SelectedValue = "-1";
            txtFactorMoneda.Text = string.Empty;
            lblImporteUSD.Text = string.Empty;
            lblImporteMN.Text = string.Empty;
            btnEliminar.Enabled = true;
            ViewState["Id"] = null;
            grdIncrementables.SelectedIndex = -1;
            btnImagen.Enabled = false;
            txtInsuranceNumber.Text = string.Empty;
            lblInsuranceDescription.Text = string.Empty;
            lblInsuranceSupplier.Text = string.Empty;
            lblInsuranceType.Text = string.Empty;
            // "-1" keeps the hidden field parseable by int.Parse when a row is saved without an
            // insurance.
            hdnIdIsurance.Value = "-1";
            cboIncrementable.SelectedValue = "-1";
            CalendarFecOrdenIni.SelectedDate = DateTime.MinValue;
            txtFecha.Text = string.Empty;

        }

        #endregion

        #region Eventos del Formulario

        /// <summary>
        /// Saves a new record into the Incrementables DataTable.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Pedimento is loaded before the validity check, so the query string must parse
                // even when the form is invalid.
                PedimentoBLL oPedimentoBLL = new PedimentoBLL(getLoginInfo());
                Pedimento oPedimento = oPedimentoBLL.Select(int.Parse(Request.QueryString["IdPrepedimento"]));

                if (!this.Page.IsValid) return;

                int nId = int.MinValue;
                // Id comes from a selected grid row or a previous save in this session of the
                // form; int.MinValue is sent when neither has happened.
                if (ViewState["Id"] != null) nId = int.Parse(ViewState["Id"].ToString());

                // Convert.ToDateTime reads the text in the thread culture set in Page_Load, and
                // the date is sent as an eight-digit year, month, day string.
                string strFecha = Convert.ToDateTime(txtFecha.Text.Trim()).ToString("yyyyMMdd");

                // USD value is amount times currency factor, e.g. 1000 × 0.05 = 50, shown as
                // "50.0000"; both texts are parsed in the current culture.
                float flImporteUSD = float.Parse(txtImporte.Text) * float.Parse(txtFactorMoneda.Text);

                lblImporteUSD.Text = flImporteUSD.ToString("#0.0000");

                if (oPedimento != null)
                {
                    // MN value multiplies the USD value by the pedimento exchange rate, e.g. 1000
                    // × 0.05 × 18 = 900; it is set only when the pedimento exists. Both labels are
                    // display only, since the save call gets the raw amount and factor.
                    lblImporteMN.Text = (float.Parse(txtImporte.Text) * 
                        float.Parse(txtFactorMoneda.Text) * float.Parse(oPedimento.TipoCambio.ToString())).ToString();
                }



                // Header values read before saving, to be compared with the ones read afterwards.
                var data = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(int.Parse(Request.QueryString["IdPrepedimento"]));

                // The returned Id is stored in ViewState below, so a second click sends this Id
                // instead of int.MinValue.
                nId = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AplicarIncrementablesXPrepedimento
                    (ApplicationSettings.ConnectionString, nId, int.Parse(Request.QueryString["IdPrepedimento"]), 
                        cboIncrementable.SelectedValue, txtDescripcion.Text.Trim(), txtFactura.Text.Trim(), strFecha, 
                        float.Parse(txtImporte.Text.Trim()), int.Parse(cboMoneda.SelectedValue),
                        float.Parse(txtFactorMoneda.Text.Trim()), int.Parse(hdnIdIsurance.Value));


                var dataAfter = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(int.Parse(Request.QueryString["IdPrepedimento"]));

                //SAVE ACTION LOG
                LogActionBLL objBLLLog = new LogActionBLL(getLoginInfo());
                // Log text lists each header value as before->after for commercial value, customs
                // value and USD value.
                var message = String.Concat("Valores en encabezado modificados por aplicar incrementables VC: ", 
                                            data.ValorComercial, "->", dataAfter.ValorComercial, " VA: ",
                                            data.ValorAduana, "->", dataAfter.ValorAduana, " VUSD: ", 
                                            data.ValorUSD, "->", dataAfter.ValorUSD);
                objBLLLog.InsertLogAction((int)Enums.LogAction.Modification, message, int.Parse(Request.QueryString["IdPrepedimento"]));
                
                ViewState["Id"] = nId;

                // Rebinding recomputes the footer totals and the stored MN total from the saved
                // data.
                CargarGrid();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes one or more Incrementables from the DataGrid.
        /// </summary >
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Builds a comma-separated list of the keys of checked rows, e.g. rows with keys 4
                // and 9 give "4,9," and then "4,9" after the trailing comma is trimmed; with
                // nothing checked nothing is deleted or logged.
                string strIds = string.Empty;

                foreach (DataGridItem DGI in grdIncrementables.Items)
                    if (((CheckBox)DGI.FindControl("chkEliminar")).Checked)
                        strIds += grdIncrementables.DataKeys[DGI.ItemIndex].ToString() + ",";

                if (strIds.Length > 0) strIds = strIds.Substring(0, strIds.Length - 1);

                if (strIds.Length > 0)
                {
                    // Header values are read before and after the delete so the log shows how
                    // removing the rows changed them.
                    var dataBefore = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(int.Parse(Request.QueryString["IdPrepedimento"]));

                    // The returned table has an Archivo column naming each attached file of the
                    // deleted rows.
                    DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.EliminarIncrementablesXPrepedimento(ApplicationSettings.ConnectionString, strIds,int.Parse(Request.QueryString["IdPrepedimento"])).Tables[0];

                    
                    
                    var dataAfter = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(int.Parse(Request.QueryString["IdPrepedimento"]));

                    //SAVE ACTION LOG
                    LogActionBLL objBLLLog = new LogActionBLL(getLoginInfo());
                    var message = String.Concat("Valores en encabezado modificados por eliminar incrementables VC: ",
                                                dataBefore.ValorComercial, "->", dataAfter.ValorComercial, " VA: ",
                                                dataBefore.ValorAduana, "->", dataAfter.ValorAduana, " VUSD: ",
                                                dataBefore.ValorUSD, "->", dataAfter.ValorUSD);
                    objBLLLog.InsertLogAction((int)Enums.LogAction.Modification, message, int.Parse(Request.QueryString["IdPrepedimento"]));


                    // Attached files are removed only after the delete and the log entry;
                    // File.Delete raises no error when a file does not exist.
                    foreach (DataRow DR in dt.Rows)
                        File.Delete(Server.MapPath("../Imagenes/" + DR["Archivo"].ToString()));

                    CargarGrid();
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Closes the page.
        /// </summary >
        protected void btnRegresar_Click(object sender, System.EventArgs e)
        {
            // Asks the opener window to post back with the event target ConsultarIncrementables
            // and then closes this window, so the page must have been opened from another window.
            ScriptManager.RegisterStartupScript((this.Page.FindControl("udpPage") as UpdatePanel), this.GetType(), "me", "window.opener.__doPostBack('ConsultarIncrementables','');window.close();", true);
        }

        /// <summary>
        /// Loads data from the DataGrid onto the Incrementables fields.
        /// </summary>
        protected void grdIncrementables_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Key of the selected row, kept in ViewState so btnAplicar sends it to the save
                // call.
                int nId = int.Parse(grdIncrementables.DataKeys[grdIncrementables.SelectedIndex].ToString());
                ViewState["Id"] = nId;

                // Codes not present in the combo fall back to the "-1" placeholder; the same rule
                // applies to the currency Id in cell 6.
                if (cboIncrementable.Items.FindByValue(grdIncrementables.SelectedItem.Cells[1].Text) == null)
                    cboIncrementable.SelectedValue = "-1";
                else
                    cboIncrementable.SelectedValue = grdIncrementables.SelectedItem.Cells[1].Text;

                // Empty grid cells render as "&nbsp;", so that text is turned back into an empty
                // description.
                if (grdIncrementables.SelectedItem.Cells[3].Text == "&nbsp;") txtDescripcion.Text = string.Empty; else txtDescripcion.Text = grdIncrementables.SelectedItem.Cells[3].Text;
                txtFactura.Text = grdIncrementables.SelectedItem.Cells[4].Text;
                txtFecha.Text = grdIncrementables.SelectedItem.Cells[5].Text;

                if (cboMoneda.Items.FindByValue(grdIncrementables.SelectedItem.Cells[6].Text) == null)
                    cboMoneda.SelectedValue = "-1";
                else
                    cboMoneda.SelectedValue = grdIncrementables.SelectedItem.Cells[6].Text;

                txtImporte.Text = grdIncrementables.SelectedItem.Cells[8].Text;
                txtFactorMoneda.Text = grdIncrementables.SelectedItem.Cells[9].Text;
                lblImporteUSD.Text = grdIncrementables.SelectedItem.Cells[10].Text;
                lblImporteMN.Text = grdIncrementables.SelectedItem.Cells[11].Text;

                // Cell 13 holds the linked insurance Id, copied before the lookup below refills
                // the insurance labels.
                hdnIdIsurance.Value = grdIncrementables.SelectedItem.Cells[13].Text;

                // Calls the lookup with btnInsuranceValidation as sender; when txtInsuranceNumber
                // still holds a number the search uses that number, otherwise it uses the hidden
                // Id. A single match may overwrite the amount just loaded from the row and append
                // to the invoice text.
                this.btnInsuranceValidation_Click(btnInsuranceValidation, new EventArgs());

                // Delete is disabled while a row is being edited; attachments are enabled because
                // a saved Id now exists.
                btnEliminar.Enabled = false;
                btnImagen.Enabled = true;
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Adds values to the total amount of each incrementable.
        /// </summary>
        private void grdIncrementables_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows add to the totals; the footer is bound after all items, so by
                // then the sums are complete.
                switch (e.Item.ItemType)
                {
                    case ListItemType.AlternatingItem:
                    case ListItemType.Item:
                    case ListItemType.SelectedItem:
                        // Cells 8, 10 and 11 must hold numbers parseable in the current culture,
                        // or the bind fails.
                        fltTotalImporte += float.Parse(e.Item.Cells[8].Text);
                        fltTotalImporteUSD += float.Parse(e.Item.Cells[10].Text);
                        fltTotalImporteMN += float.Parse(e.Item.Cells[11].Text);

                        // Guarded because LocRM is null if the grid binds before Page_Load has
                        // created it.
                        if (LocRM != null)
                            ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");

                        break;
                    case ListItemType.Footer:
                        e.Item.Cells[8].Text = fltTotalImporte.ToString("#0.0000");
                        e.Item.Cells[10].Text = fltTotalImporteUSD.ToString("#0.0000");
                        e.Item.Cells[11].Text = fltTotalImporteMN.ToString("#0.0000");
                        // MN total is stored as a formatted string, replacing the integer 0 put
                        // there on the first load.
                        ViewState["TotalIncrementablesMN"] = fltTotalImporteMN.ToString("#0.0000");
                        break;
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Returns the name of the incrementable.
        /// </summary >
        public string NombreIncrementable(object incrementable)
        {
            // The argument must be a string or null; other types make the cast throw. Codes other
            // than S, F, E and O give an empty string.
            string s = (string)incrementable;

            if (s != null)
                switch (s)
                {
                    case "S": return LocRM.GetString("Seguros");
                    case "F": return LocRM.GetString("Fletes");
                    case "E": return LocRM.GetString("Embalajes");
                    case "O": return LocRM.GetString("Otros");
                }

            return string.Empty;
        }

        /// <summary>
        /// Opens Images to attach specific files to each incrementable.
        /// </summary>
        protected void btnImagen_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The Id is set whenever the button is enabled, since only row selection enables
                // it.
                string strId = ViewState["Id"].ToString().Trim();
                // Opens the attachment page in an 800 by 600 window, passing the Incrementables
                // document type and the selected row Id.
                ScriptManager.RegisterStartupScript(udpPage, this.Page.GetType(), "OpenImages", "javascript:window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + Brimelor.Shared.Enums.DocumentGeneralType.Incrementables + "&Id=" + strId + "','','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears fields content on the Incrementables page.
        /// </summary >
        protected void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarCampos();
                // Also hides the grid table; the next CargarGrid call shows it again when rows
                // exist.
                tblGrid.Visible = false;
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets Incrementables field values.
        /// </summary >
        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarCampos();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        
        /// <summary>
        /// Searches for the specified insurance and on success loads its data into the fields. 
        /// </summary>
        protected void btnInsuranceValidation_Click(object sender, EventArgs e)
        {
            try
            {
                InsuranceBLL objBLL = new InsuranceBLL(getLoginInfo());
                InsuranceFinder objFinder = new InsuranceFinder();
                // The lookup key has three sources: the typed number when this button posts with
                // an empty event argument and the box is filled; otherwise the hidden Id when the
                // argument is empty; otherwise the argument itself is parsed as the insurance Id.
                if ((sender as Button).ID == "btnInsuranceValidation" && Request.Params[postEventArgumentID] == string.Empty && txtInsuranceNumber.Text != string.Empty)
                {
                    objFinder.InsuranceNumber = txtInsuranceNumber.Text;
                }
                else
                {
                    if (Request.Params[postEventArgumentID] == string.Empty)
                        objFinder.IdInsurance = int.Parse(hdnIdIsurance.Value);
                    else
                        objFinder.IdInsurance = int.Parse(Request.Params[postEventArgumentID]);
                }

                // Only one exact match fills the fields; zero or several results leave them
                // unchanged.
                IList<Insurance> liIns = objBLL.Select(objFinder);

                if (liIns.Count == 1)
                {
                    txtInsuranceNumber.Text = liIns[0].InsuranceNumber;
                    hdnIdIsurance.Value = liIns[0].IdInsurance.ToString();
                    lblInsuranceDescription.Text = liIns[0].Description;
                    lblInsuranceSupplier.Text = liIns[0].SupplierName;
                    // Type "O" shows the by-operation label; any other type shows the
                    // by-materials-invoice label.
                    lblInsuranceType.Text = liIns[0].InsuranceType == "O" ? Resources.SupplyTrack.ByOperation : Resources.SupplyTrack.ByMaterialsInvoice;
                    // A positive fixed quantity becomes the amount directly; otherwise the amount
                    // is a percentage of the linked invoice values.
                    if (liIns[0].Quantity > 0)
                        txtImporte.Text = liIns[0].Quantity.ToString("N4");
                    else
                    {
                        // Detail rows of the prepedimento; column 6 of each row is an invoice Id,
                        // collected once per distinct invoice.
                        DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDetalleXPrepedimento(ApplicationSettings.ConnectionString,
                            int.Parse(Request.QueryString["IdPrepedimento"]), int.MinValue, Session["culture"].ToString()).Tables[0];
                        decimal dInvoiceAmount = 0.0M;
                        string s = string.Empty;

                        if (dt.Rows.Count > 0)
                        {
                            var liInvoices = new List<int>();
                            foreach(DataRow dr in dt.Rows)
                            {
                                var idFactura = int.Parse(dr.ItemArray[6].ToString());
                                if (!liInvoices.Contains(idFactura))
                                    liInvoices.Add(idFactura);
                            }

                            var objFacBLL = new FacturaBLL(getLoginInfo());
                            foreach (var fIni in liInvoices)
                            {
                                Factura objFac = objFacBLL.Select(fIni);
                                s += objFac.NumeroFactura + ",";
                                // Each invoice adds its materials value, plus its services value
                                // when the insurance includes services.
                                dInvoiceAmount += liIns[0].IncludeServices ? (objFac.ValorMateriales + objFac.ValorServicios) : objFac.ValorMateriales;
                            }
                        }
                        else
                        {
                            // With no detail rows no invoices can be summed, so an error is
                            // reported and the amount below falls back to the insurance minimum.
                            cust.ErrorMessage = Resources.Errors.LinkTrafficFirst;
                            cust.IsValid = false;
                        }
                        // Invoice numbers are written when the box is empty, appended when the
                        // whole list is not already present, e.g. "A1" with list "B2,C3" becomes
                        // "A1,B2,C3", and left alone otherwise.
                        if (s.Length > 0)
                            txtFactura.Text = txtFactura.Text == string.Empty ? s.Substring(0, s.Length - 1) : !txtFactura.Text.Contains(s.Substring(0, s.Length - 1)) ? txtFactura.Text + "," + s.Substring(0, s.Length - 1) : txtFactura.Text;
                        // Example: materials 10000 plus services 2000 with services included and
                        // 1.5 percent gives 180; with a minimum of 250 the larger value, 250, is
                        // shown with four decimals.
                        decimal dAmount = dInvoiceAmount * (liIns[0].Percentage / 100);
                        txtImporte.Text = (dAmount > liIns[0].Minimum ? dAmount : liIns[0].Minimum).ToString("N4");
                    }
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        #endregion
    }
}
