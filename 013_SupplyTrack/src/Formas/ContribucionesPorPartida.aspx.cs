/*
 * Shows and edits the tax contributions of each item of one prepedimento, chosen by the
 * IdPrepedimento query value. Both grids are bound to the same table from clsPrepedimento:
 * grdContribuciones offers per-row edit, delete and a footer insert row, and
 * grdContribucionesEditable offers a bulk edit of checked rows. Every change writes through
 * PartidaXPedimentoBLL or clsPrepedimento and then calls loadGrid to rebind both grids. Because
 * loadGrid also rewrites lblMensajes, any warning has to be set after that call. Role checks gate
 * access to the page and to editing, and a closed record hides the editing controls.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Collections.Generic;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;



/// <summary>
/// Summary description for ContribucionesPorPartida
/// </summary>
namespace SupplyTrack.Formas
{
    public class ContribucionesPorPartida : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;
        protected HtmlForm ContribucionesPorPrepedimento;
        protected Button btnNew;
        protected HtmlInputButton btnCerrar;
        protected HtmlGenericControl EncabezadoGrid;
        protected GridView grdContribuciones;
        protected GridView grdContribucionesEditable;
        protected CustomValidator custError;
        protected Label lblMensajes;
        protected Button btnEditarAllContribuciones;
        protected Button btnGuardarContribuciones;

        public int IdPedimento
        {
            // Defaults to -1 when IdPrepedimento is absent; non-numeric text throws
            // FormatException.
            get { return int.Parse(Request.QueryString["IdPrepedimento"] ?? "-1"); }
        }

        #region Form events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Session "objLoginInfo" must hold a LoginInfo, or the cast fails.
                SecurityBLL oSecurity = new SecurityBLL((LoginInfo) Session["objLoginInfo"]);
                // Verificar que el usuario tiene los permisos necesarios                
                if (!oSecurity.IsInRole("1797"))
                {
                    // Response.Redirect(url) ends the response, so the code below does not run for
                    // a user without the role.
                    Response.Redirect("noacceso.aspx?OcultarMenu=1");
                }
                    // CreateSpecificCulture turns a neutral value such as "en" into a specific
                    // culture, so it can be assigned as CurrentCulture. This culture also decides
                    // how Convert.ToSingle reads amounts typed into the grids.
                    System.Threading.Thread.CurrentThread.CurrentCulture =
                        System.Globalization.CultureInfo.CreateSpecificCulture((string) Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                    new System.Globalization.CultureInfo((string) Session["culture"]);
                LocRM =
                    new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                                                         System.Reflection.Assembly.GetExecutingAssembly());
                // Hidden on every request; grdContribuciones_PreRender shows it again once the
                // final binding has rows.
                EncabezadoGrid.Visible = false;

                if (!IsPostBack)
                {
                    // Binds before the closed check, so the grid and Columns[7] exist when the
                    // check hides that column.
                    loadGrid();

                    PedimentoBLL pedBLL = new PedimentoBLL(getLoginInfo());
                    // With no IdPrepedimento, this selects id -1.
                    Pedimento ped = pedBLL.Select(IdPedimento);

                    //Se ocultan las opcion de agregar, editar y borrar si el prepedimento ya fue cerrado
                    if (ped.Cerrado == true || !oSecurity.IsInRole("1798"))
                    {
                        // Hides column 7 and the new and edit-all buttons, leaving a read-only
                        // view; these settings are kept only on the first load.
                        grdContribuciones.Columns[7].Visible = false;
                        btnNew.Visible = false;
                        btnEditarAllContribuciones.Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        #endregion

        #region Form methods

        /// <summary>
        /// Cargar Detalle de contribuciones
        /// </summary>
        protected void loadGrid()
        {
            String connectionString = ApplicationSettings.ConnectionString;

            // With no IdPrepedimento, an error is shown and neither grid is rebound.
            if (Request.QueryString["IdPrepedimento"] == null)
            {
                custError.ErrorMessage = LocRM.GetString("IndicarIndicadorPedimento");
                custError.IsValid = false;
            }
            else
            {
                DataTable dtContribPartida = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDesgloseContribucionesPartida(connectionString, int.Parse(Request.QueryString["IdPrepedimento"].ToString())).Tables[0];

                // EditIndex and ShowFooter must be set before this call, because DataBind builds
                // the rows in the mode they describe.
                grdContribuciones.DataSource = dtContribPartida;
                grdContribuciones.DataBind();

                // The same DataTable feeds both grids, so the bulk grid always shows the same rows
                // as the read-only grid.
                grdContribucionesEditable.DataSource = dtContribPartida;
                grdContribucionesEditable.DataBind();

                // Overwrites lblMensajes on every call, clearing any earlier message.
                if (dtContribPartida.Rows.Count < 1)
                    lblMensajes.Text = LocRM.GetString("NoDetallesContribuciones");
                else
                    lblMensajes.Text = "";
            }
        }

        /// <summary>
        /// Formas Grid
        /// </summary>
        private void grdContribuciones_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Runs after the event handlers, so it sees the last binding of the request. The
                // client function Formato() is queued only when rows are rendered.
                if (grdContribuciones.Rows.Count > 0)
                {
                    EncabezadoGrid.Visible = true;
                    ClientScript.RegisterStartupScript(GetType(), "Header", "Formato();", true);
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

        #region Edit Contribuciones Row


        protected void grdContribuciones_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
           
        }

        protected void grdContribuciones_RowEditing(object sender, GridViewEditEventArgs e)
        {
                PartidaXPedimentoBLL oPartBLL = new PartidaXPedimentoBLL(getLoginInfo());

                // Binding again after setting EditIndex builds this row's edit template, so its
                // drop-downs exist for the FindControl calls below.
                grdContribuciones.EditIndex = e.NewEditIndex;
                // Hiding the footer keeps an insert row and an edited row from appearing together.
                grdContribuciones.ShowFooter = false;
                loadGrid();

                //------ Partidas ------
                int intIdPartida = (int)grdContribuciones.DataKeys[e.NewEditIndex].Values["IdPartida"];
                DropDownList ddlPedimentoItems = (DropDownList)grdContribuciones.Rows[e.NewEditIndex].FindControl("ddlPedimentoItems");
                // Each drop-down is preselected from the row's data keys rather than from its
                // cells.
                ddlPedimentoItems.SelectedValue = Convert.ToString(intIdPartida);

                //------ TaxesList ------
                int intTaxesID = (int)grdContribuciones.DataKeys[e.NewEditIndex].Values["IdCuota"];
                DropDownList ddlTaxes = (DropDownList)grdContribuciones.Rows[e.NewEditIndex].FindControl("ddlTaxes");
                ddlTaxes.SelectedValue = Convert.ToString(intTaxesID);

                //------ PaymentsForms ------
                int intIdContrib = (int)grdContribuciones.DataKeys[e.NewEditIndex].Values["IdContribucionesXPedimento"];

                ObjectWS oWS = new ObjectWS();
                oWS.ID = intIdContrib;
                oWS.Value = intTaxesID.ToString();
                oWS.idFilter = intIdPartida;
                // The payment form id is looked up from the contribution id, the tax id passed as
                // text, and the item id as the filter.
                string strPaymentFormID = oPartBLL.SelectIdPaymentForm(oWS).ToString();
                DropDownList ddlPaymentsForms = (DropDownList)grdContribuciones.Rows[e.NewEditIndex].FindControl("ddlPaymentsForms");
                ddlPaymentsForms.SelectedValue = strPaymentFormID;
               
        }

        protected void grdContribuciones_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            lblMensajes.ForeColor = Color.FromName("#006699"); //BLUE
            lblMensajes.Text = "";

            PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());

            //------ Partidas ------
            int intIdPartida = (int)grdContribuciones.DataKeys[e.RowIndex].Values["IdPartida"];

            //------ TaxesList ------
            int intTaxesID = (int)grdContribuciones.DataKeys[e.RowIndex].Values["IdCuota"];

            //------ Contribucion ------
            int intIdContribucionXPedimento = (int)grdContribuciones.DataKeys[e.RowIndex].Values["IdContribucionesXPedimento"];

            //------ TasaXPedimentoSAAIM3 ------
            int intIdTasaXPedimentoSAAIM3 = (int)grdContribuciones.DataKeys[e.RowIndex].Values["IdTasasXPedimentoSAAIM3"];


            //------ PaymentsForms ------
            DropDownList ddlPaymentsForms = (DropDownList)grdContribuciones.Rows[e.RowIndex].FindControl("ddlPaymentsForms");
            // Stores the payment form's displayed text; the value is used only for the country
            // lookup below.
            string strFormaPago = ddlPaymentsForms.SelectedItem.Text;

            //------ Amount ------
            TextBox txtAmount = (TextBox)grdContribuciones.Rows[e.RowIndex].FindControl("txtAmount");
            // Parsed with the thread culture set in Page_Load, so "1,5" and "1.5" read differently
            // under Spanish and English cultures. Blank text throws FormatException.
            float fltAmount = Convert.ToSingle(txtAmount.Text);

            //------ Taxvalue ------
            TextBox txtTaxValue = (TextBox)grdContribuciones.Rows[e.RowIndex].FindControl("txtTaxValue");
            float fltTaxValue = Convert.ToSingle(txtTaxValue.Text);

            //------ Rate type ------
            TextBox txtRateType = (TextBox)grdContribuciones.Rows[e.RowIndex].FindControl("txtRateType");
            string strRateType = txtRateType.Text;

            // The country id comes from the selected payment form, not from the item.
            int intIdPais = pBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsForms.SelectedValue));

            PartidaXPedimento oPartida = new PartidaXPedimento();
            oPartida.IdPrePedimento = this.IdPedimento;
            oPartida.IdPartida = intIdPartida;
            oPartida.IdCuota = intTaxesID;
            // A float keeps about seven significant digits, so the decimal it becomes is rounded.
            // For example, 12345.678 typed here is stored as 12345.68.
            oPartida.Tasa = (decimal)fltTaxValue;
            oPartida.TipoTasa = strRateType;
            oPartida.FormaPago = strFormaPago;
            oPartida.IdPaisOrigenDestino = intIdPais;
            oPartida.IdTasaXPedimento = intIdTasaXPedimentoSAAIM3;
            oPartida.Importe = (decimal)fltAmount;
            oPartida.IdContribucionesXPedimento = intIdContribucionXPedimento;

            bool bolRepetida = false;

            // Both existing records are updated only when both ids are positive; rows lacking
            // either id skip this write.
            if (intIdContribucionXPedimento > 0 && intIdTasaXPedimentoSAAIM3 > 0)
            {
                pBLL.UpdateTasaXPedimentoSAAIM3(oPartida);
                pBLL.UpdateContribucionXPedimentoSAAIM3(oPartida);
            }

            // For tax id 4, the rate is also written to the item itself through UpdateTasa and
            // UpdateTasaDetallePedimento, keyed only by IdPartida.
            if (intTaxesID == 4)
            {
                PartidaXPedimento oPartida2 = new PartidaXPedimento();
                oPartida2.Tasa = (decimal)fltTaxValue;
                oPartida2.IdPartida = intIdPartida;

                pBLL.UpdateTasa(oPartida2);
                pBLL.UpdateTasaDetallePedimento(oPartida2);
            }
        
            // Reset before rebinding so the row returns to read-only display.
            grdContribuciones.EditIndex = -1;
            loadGrid();

            if (bolRepetida)
            {
                lblMensajes.ForeColor = System.Drawing.Color.Red;
                lblMensajes.Text = Resources.SupplyTrack.SameTaxPedimento;
            }

        }

        protected void grdContribuciones_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdContribuciones.EditIndex = -1;
            loadGrid();
        }

        #endregion

        #region Delete Contribuciones Row

        protected void grdContribuciones_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            PartidaXPedimentoBLL oPartBLL = new PartidaXPedimentoBLL(getLoginInfo());

            // The delete is keyed only by the rate record id from the row's data keys.
            int intIdTasaXPedimentoSAAIM3 = (int)grdContribuciones.DataKeys[e.RowIndex].Values["IdTasasXPedimentoSAAIM3"];

            ObjectWS oWS = new ObjectWS();
            oWS.ID = intIdTasaXPedimentoSAAIM3;

            oPartBLL.DeleteContribucionesPorPartida(oWS);
            // Rebinds so the removed row disappears and the message label is refreshed.
            loadGrid();
        }

        #endregion

        #region Insert Contribuciones Row

        protected void grdContribuciones_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("AddNew"))
            {
                lblMensajes.ForeColor = Color.FromName("#006699"); //BLUE
                lblMensajes.Text = "";

                PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());

                //------ PedimentoItems ------
                DropDownList ddlPedimentoItems = (DropDownList)grdContribuciones.FooterRow.FindControl("ddlPedimentoItemsN");
                // Choosing the "(---)" placeholder yields -1 here.
                int intIdPartida = Convert.ToInt32(ddlPedimentoItems.SelectedValue);

                //------ TaxesList ------
                DropDownList ddlTaxes = (DropDownList)grdContribuciones.FooterRow.FindControl("ddlTaxesN");
                int intTaxesID = Convert.ToInt32(ddlTaxes.SelectedValue);

                //------ PaymentsForms ------

                DropDownList ddlPaymentsForms = (DropDownList)grdContribuciones.FooterRow.FindControl("ddlPaymentsFormsN");
                string strFormaPago = ddlPaymentsForms.SelectedItem.Text;

                //------ Amount ------
                TextBox txtAmount = (TextBox)grdContribuciones.FooterRow.FindControl("txtAmountN");
                float fltAmount = Convert.ToSingle(txtAmount.Text);

                //------ Taxvalue ------
                TextBox txtTaxValue = (TextBox)grdContribuciones.FooterRow.FindControl("txtTaxValueN");
                float fltTaxValue = Convert.ToSingle(txtTaxValue.Text);

                //------ Rate type ------
                TextBox txtRateType = (TextBox)grdContribuciones.FooterRow.FindControl("txtRateTypeN");
                string strRateType = txtRateType.Text;

                int intIdPais = pBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsForms.SelectedValue));

                PartidaXPedimento oPartida = new PartidaXPedimento();
                oPartida.IdPrePedimento = this.IdPedimento;
                oPartida.IdPartida = intIdPartida;
                oPartida.IdCuota = intTaxesID;
                oPartida.Tasa = (decimal)fltTaxValue;
                oPartida.TipoTasa = strRateType;
                oPartida.FormaPago = strFormaPago;
                oPartida.IdPaisOrigenDestino = intIdPais;

                bool bolRepetida = false;

                // Nothing is inserted when a matching rate and contribution already exist for this
                // prepedimento; the duplicate is only flagged.
                if (!pBLL.ExistTasaContribucionXPedimento(oPartida))
                {
                    // The rate record is inserted before the contribution record.
                    MELTEMEX.SupplyTrack.Clases.clsPrepedimento.InsertarTasaXPedimentoSAAIM3(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                        IdPedimento, intIdPartida, intTaxesID, strRateType, fltTaxValue, intIdPais, null, true, -1, strFormaPago);

                    MELTEMEX.SupplyTrack.Clases.clsPrepedimento.InsertarContribucionXPedimentoSAAIM3(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                        IdPedimento, intIdPartida, intTaxesID, strFormaPago, fltAmount, intIdPais, strRateType, fltTaxValue, -1);
                }
                else
                {
                    bolRepetida = true;
                }

                grdContribuciones.ShowFooter = false;
                // The rebind clears lblMensajes, so the duplicate warning below has to come after
                // it.
                loadGrid();

                if (bolRepetida)
                {
                    lblMensajes.ForeColor = System.Drawing.Color.Red;
                    lblMensajes.Text = Resources.SupplyTrack.SameTaxPedimento;
                }
            }

            if (e.CommandName.Equals("CancelNew"))
            {

                // Cancelling hides the insert row and rebinds without writing anything.
                grdContribuciones.ShowFooter = false;
                loadGrid();
            }
        }

        #endregion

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
            this.grdContribuciones.PreRender += new System.EventHandler(this.grdContribuciones_PreRender);
           
        }
        #endregion



        protected void New_Contribucion(object sender, EventArgs e)
        {
            // The footer must be on before binding for FooterRow to exist.
            grdContribuciones.ShowFooter = true;
            this.loadGrid();

            String connectionString = ApplicationSettings.ConnectionString;

            // Queries the data again so this method has its own table to reuse if the grid is
            // empty.
            DataTable dtContribPartida = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDesgloseContribucionesPartida(connectionString, int.Parse(Request.QueryString["IdPrepedimento"].ToString())).Tables[0];
            if (grdContribuciones.Rows.Count == 0)
            {


                // A GridView bound to an empty source renders no footer and leaves FooterRow null.
                // To get a footer, the table is given one blank row, bound, and that row is
                // hidden.
                dtContribPartida.Rows.Clear();
                // An empty value array gives a row whose columns all take their default or DBNull
                // values.
                dtContribPartida.Rows.Add(new Object[] { });

                grdContribuciones.DataSource = dtContribPartida;
                grdContribuciones.DataBind();
                grdContribuciones.Rows[0].Visible = false;
            }

            // Once the footer exists, focus moves to its first input.
            DropDownList ddlPedimentoItems = (DropDownList)grdContribuciones.FooterRow.FindControl("ddlPedimentoItemsN");
            ddlPedimentoItems.Focus();
        }

        /// <summary>
        /// The list carries a "(---)" entry with ID -1 at index 0, so any drop-down bound to it
        /// starts with that placeholder.
        /// </summary>
        public IList<ObjectWS> lstPartidasXPedimentos()
        {
            PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> ListObject = new List<ObjectWS>();

            ListObject = pBLL.SelectPartidasbyIdPedimentoPartidas(this.IdPedimento);

            ObjectWS oWS = new ObjectWS();
            oWS.Value = "(---)";
            oWS.ID = -1;
            ListObject.Insert(0, oWS);

            return ListObject;
        }

        /// <summary>
        /// Same placeholder pattern as lstPartidasXPedimentos, applied to the item-level tax list.
        /// </summary>
        public IList<ObjectWS> lstTaxesNivelPartida()
        {
            PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> ListObject;
            ListObject = pBLL.SelectTaxesNivelPartida();
            ObjectWS oWS = new ObjectWS();
            oWS.Value = "(---)";
            oWS.ID = -1;
            ListObject.Insert(0, oWS);
            return ListObject;
        }

        /// <summary>
        /// Same placeholder pattern, applied to the payment forms.
        /// </summary>
        public IList<ObjectWS> lstPaymentForm()
        {
            PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> ListObject = new List<ObjectWS>();

            ListObject = pBLL.SelectPaymentFormFromCodigos();
            ObjectWS oWS = new ObjectWS();
            oWS.Value = "(---)";
            oWS.ID = -1;
            ListObject.Insert(0, oWS);

            return ListObject;
        }

        protected void grdContribucionesEditable_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            PartidaXPedimentoBLL ppBll = new PartidaXPedimentoBLL(getLoginInfo());

            // Works on the row at index Rows.Count - 1 of the rows collected so far, not on e.Row.
            // While that collection is empty, nothing is set.
            int intValorFila = grdContribucionesEditable.Rows.Count - 1;

            //------ TaxesList ------

            if (grdContribucionesEditable.Rows.Count > 0)
            {
                DropDownList ddlTaxes = (DropDownList)grdContribucionesEditable.Rows[intValorFila].FindControl("ddlTaxes");

                int intTaxesIDC = (int)grdContribucionesEditable.DataKeys[intValorFila].Values["IdCuota"];
                ddlTaxes.SelectedValue = Convert.ToString(intTaxesIDC);

                //------ PaymentsForms ------
                int intIdPartida = (int)grdContribucionesEditable.DataKeys[intValorFila].Values["IdPartida"];
                int intIdContrib = (int)grdContribucionesEditable.DataKeys[intValorFila].Values["IdContribucionesXPedimento"];

                ObjectWS oWS = new ObjectWS();
                oWS.ID = intIdContrib;
                oWS.Value = intTaxesIDC.ToString();
                oWS.idFilter = intIdPartida;
                // Same payment form lookup as grdContribuciones_RowEditing: contribution id, tax
                // id as text, item id as filter.
                string strPaymentFormID = ppBll.SelectIdPaymentForm(oWS).ToString();

                DropDownList ddlPaymentsForms = (DropDownList)grdContribucionesEditable.Rows[intValorFila].FindControl("ddlPaymentsForms");
                ddlPaymentsForms.SelectedValue = strPaymentFormID;

            }

        }

        protected void btnEditAll_Click(object sender, EventArgs e)
        {            
            // Only visibility changes; the bulk grid already holds the rows bound by loadGrid.
            grdContribuciones.Visible = false;            
            grdContribucionesEditable.Visible = true;
            btnEditarAllContribuciones.Visible = false;
            btnGuardarContribuciones.Visible = true;
        }

        protected void btnGuardarContribuciones_Click(object sender, EventArgs e)
        {
            //Cambio realizado para que aparesca el mensaje en azul. En vez de rojo
            lblMensajes.ForeColor = Color.FromName("#006699"); //BLUE
            lblMensajes.Text = ""; //Se limpia el valor por si algun tributo estaba repetido, al momento de actualizar, cuando seleccione todos los de nuevo le salia el mensaje que habia error

            bool bolRepetida = false;


            PartidaXPedimentoBLL pBLL = new PartidaXPedimentoBLL(getLoginInfo());
            // Only checked rows are written; unchecked rows keep their stored values.
            for (int i = 0; i < grdContribucionesEditable.Rows.Count; i++)
            {
                CheckBox chkContribuciones = (CheckBox)grdContribucionesEditable.Rows[i].FindControl("chkContribuciones");

                if (chkContribuciones.Checked)
                {
                    //------ Partidas ------
                    int intIdPartida = (int)grdContribucionesEditable.DataKeys[i].Values["IdPartida"];

                    //------ TaxesList ------
                    int intTaxesID = (int)grdContribucionesEditable.DataKeys[i].Values["IdCuota"];

                    //------ Contribucion ------
                    int intIdContribucionXPedimento = (int)grdContribucionesEditable.DataKeys[i].Values["IdContribucionesXPedimento"];

                    //------ TasaXPedimentoSAAIM3 ------
                    int intIdTasaXPedimentoSAAIM3 = (int)grdContribucionesEditable.DataKeys[i].Values["IdTasasXPedimentoSAAIM3"];



                    //------ PaymentsForms ------
                    DropDownList ddlPaymentsForms = (DropDownList)grdContribucionesEditable.Rows[i].FindControl("ddlPaymentsForms");
                    string strFormaPago = ddlPaymentsForms.SelectedItem.Text;

                    //------ Amount ------
                    TextBox txtAmount = (TextBox)grdContribucionesEditable.Rows[i].FindControl("txtAmount");
                    // Parsed with the thread culture, as in grdContribuciones_RowUpdating; blank
                    // text throws FormatException, which stops the loop partway.
                    float fltAmount = Convert.ToSingle(txtAmount.Text);

                    //------ Taxvalue ------
                    TextBox txtTaxValue = (TextBox)grdContribucionesEditable.Rows[i].FindControl("txtTaxValue");
                    float fltTaxValue = Convert.ToSingle(txtTaxValue.Text);

                    //------ Rate type ------
                    TextBox txtRateType = (TextBox)grdContribucionesEditable.Rows[i].FindControl("txtRateType");
                    string strRateType = txtRateType.Text;

                    int intIdPais = pBLL.SelectIdPais(Convert.ToInt32(ddlPaymentsForms.SelectedValue));

                    PartidaXPedimento oPartida = new PartidaXPedimento();
                    oPartida.IdPrePedimento = this.IdPedimento;
                    oPartida.IdPartida = intIdPartida;
                    oPartida.IdCuota = intTaxesID;                    
                    oPartida.Tasa = (decimal)fltTaxValue;
                    oPartida.TipoTasa = strRateType;
                    oPartida.FormaPago = strFormaPago;
                    oPartida.IdPaisOrigenDestino = intIdPais;
                    oPartida.IdTasaXPedimento = intIdTasaXPedimentoSAAIM3;
                    oPartida.Importe = (decimal)fltAmount;
                    oPartida.IdContribucionesXPedimento = intIdContribucionXPedimento;

                    // Same write rules as the single-row update: both records are updated only
                    // when both ids are positive, and tax id 4 also updates the item's rate.
                    if (intIdContribucionXPedimento > 0 && intIdTasaXPedimentoSAAIM3 > 0)
                    {
                        pBLL.UpdateTasaXPedimentoSAAIM3(oPartida);
                        pBLL.UpdateContribucionXPedimentoSAAIM3(oPartida);
                    }

                    if (intTaxesID == 4)
                    {
                        PartidaXPedimento oPartida2 = new PartidaXPedimento();
                        oPartida2.Tasa = (decimal)fltTaxValue;
                        oPartida2.IdPartida = intIdPartida;

                        pBLL.UpdateTasa(oPartida2);
                        pBLL.UpdateTasaDetallePedimento(oPartida2);
                    }
                                                         
                }
                
            }
           
            // The rebind clears the checkboxes and the message label, so any warning has to be set
            // after it.
            loadGrid();


            if (bolRepetida)
            {
                lblMensajes.ForeColor = System.Drawing.Color.Red;
                lblMensajes.Text = Resources.SupplyTrack.SameTaxPedimento;
            }

            // Returns the page to the read-only grid.
            grdContribuciones.Visible = true;            
            grdContribucionesEditable.Visible = false;
            btnEditarAllContribuciones.Visible = true;
            btnGuardarContribuciones.Visible = false;
        }

        protected void chkContribuciones_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox's naming container is its GridViewRow, so the validators found below
            // belong to the same row.
            GridViewRow r = (GridViewRow)((CheckBox)sender).NamingContainer;
            CheckBox chkContribuciones = (CheckBox)r.FindControl("chkContribuciones");
            BaseValidator compTaxes = (BaseValidator)r.FindControl("compTaxes");
            BaseValidator compPaymentsForms = (BaseValidator)r.FindControl("compPaymentsForms");
            RequiredFieldValidator reqTaxValue = (RequiredFieldValidator)r.FindControl("reqTaxValue");
            RequiredFieldValidator reqRateType = (RequiredFieldValidator)r.FindControl("reqRateType");
            RequiredFieldValidator reqAmount = (RequiredFieldValidator)r.FindControl("reqAmount");
            // A row's validators are on only while it is checked, so blank fields in unchecked
            // rows do not block the save.
            if (chkContribuciones.Checked)
            {
                compTaxes.Enabled = true;
                compPaymentsForms.Enabled = true;
                reqTaxValue.Enabled = true;
                reqRateType.Enabled = true;
                reqAmount.Enabled = true;
            }
            else
            {
                compTaxes.Enabled = false;
                compPaymentsForms.Enabled = false;
                reqTaxValue.Enabled = false;
                reqRateType.Enabled = false;
                reqAmount.Enabled = false;
            }

        }

        protected void btnFiltrarXTaxName_Click(object sender, EventArgs e)
        {
            String connectionString = ApplicationSettings.ConnectionString;

            // The filter drop-down sits in the bulk grid's header row.
            DropDownList ddlTaxes = (DropDownList)grdContribucionesEditable.HeaderRow.FindControl("ddlTaxesAll");
            int intTaxesIDC = Convert.ToInt32(ddlTaxes.SelectedValue);

            // The "(---)" placeholder (-1) leaves the grid unchanged. A positive id rebinds only
            // the bulk grid to that tax, and the read-only grid keeps all rows.
            if (intTaxesIDC > 0)
            {
                DataTable dtContribPartida = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarDesgloseContribucionesPartidaXTaxName(connectionString, int.Parse(Request.QueryString["IdPrepedimento"].ToString()), intTaxesIDC).Tables[0];
                grdContribucionesEditable.DataSource = dtContribPartida;
                grdContribucionesEditable.DataBind();
            }

        }
    }
}
