/*
 * Lets a user maintain several numbering patterns on one page: pedimento number and reference
 * sequences per patent and optional customs office, invoice number sequences per material type,
 * one movement notice sequence per company, list-of-documents folios, cargo order sequences per
 * office and traffic folios per office. On the first request Page_Load checks a role, localizes
 * labels, fills every grid and dropdown, and reads the company id and login info from session.
 * Each Apply handler copies the form into a pattern object, asks its BLL whether a matching record
 * exists, then inserts or updates, clears the form and rebinds the grid. Hidden fields carry the
 * selected record id between postbacks and switch Apply between insert and update. Most handlers
 * end with HideSection, which registers client script that shows the right panel again after the
 * postback.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Sections;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GeneralSettings : SupplyTrackPage
    {
        /// <summary>
        /// Assigned only inside the first-request branch of Page_Load and read only there; on
        /// postbacks a new page instance leaves it null.
        /// </summary>
        protected ResourceManager LocRM;

        #region Testing Data

        /// <summary>
        /// Route of the SearchOficina page method, in the ASP.NET "Page.aspx/MethodName" form that
        /// client script uses to call a static WebMethod.
        /// </summary>
        public string URLWSOfficeLocation
        {
            get { return "Pag_GeneralSettings.aspx/SearchOficina"; }
        }
        public string URLWSOfficeLocationCO
        {
            get { return "Pag_GeneralSettings.aspx/SearchOficinaCO"; }
        }

        /// <summary>
        /// Static page method, so it has no access to controls; EnableSession lets getLoginInfo
        /// read the session login used to build the BLL. It returns the office locations that match
        /// the typed value.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> SearchOficina(string value)
        {
            UbicacionBLL UbicacionBLL = new UbicacionBLL(getLoginInfo());
            IList<Ubicacion> lst = UbicacionBLL.SelectUbicacionOficina(value);
            return lst;
        }

        /// <summary>
        /// Same lookup as SearchOficina, but calls the two-argument overload of
        /// SelectUbicacionOficina with null as the second argument.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> SearchOficinaCO(string value)
        {
            UbicacionBLL UbicacionBLL = new UbicacionBLL(getLoginInfo());
            IList<Ubicacion> lst = UbicacionBLL.SelectUbicacionOficina(value, null);
            return lst;
        }

        #endregion

        #region Start

        /// <summary>
        /// All loading happens only on the first GET; postbacks rely on view state for grids and
        /// dropdowns, and each handler rebinds what it changes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SecurityBLL secBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                LocRM = new ResourceManager(ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Response.Redirect with one argument ends the response, so nothing below runs for
                // a user without this role.
                if (!secBLL.IsInRole("1565")) Response.Redirect("~/formas/noacceso.aspx");
                // These hidden values are read by the client Hide function, which receives their
                // ids in HideSection(1).
                txtShowPedimentosNumber.Value = "1";
                txtShowPedimentosReference.Value = "1";
                LoginInfo LogInfo = getLoginInfo();
                //Establecer la traduccion de los labels
                lblSecPedimentoNumber.InnerHtml = Resources.SupplyTrack.SequenceOfPedimentoNumbers;
                lblSecPedimentosReference.InnerHtml = Resources.SupplyTrack.SequenceOfPedimentoReference;
                lblSecFoliosDoc.InnerHtml = Resources.SupplyTrack.SequenceListDocuments;
                lblSecInvoiceSequence.InnerHtml = Resources.SupplyTrack.InvoiceSequence;
                lblSubtitleMovementNotice.InnerHtml = Resources.SupplyTrack.SequenceMovementNotice;
                lblCargoOrderNumber.InnerHtml = Resources.SupplyTrack.SequenceCargoOrders;
                lblTraficoNumber.InnerHtml = Resources.SupplyTrack.SequenceFoliosTrafico;

                loadGridViewPedimentoNumber();
                loadGridViewPedimentoReference();
                loadGridViewListDocuments();
                LoadGridTrafico();
                PatentXEntityBLL patBLL = new PatentXEntityBLL(LogInfo);
                IList<PatentXEntity> patList = new List<PatentXEntity>();
                Pedimento ped = new Pedimento();
                PatentXEntityBLL pXEBLL = new PatentXEntityBLL(LogInfo);
                IList<string> IdCompanies;
                // When the "CompaniesShare" setting has a value, patents come from every company
                // returned for that entity, joined as a comma list (ids 3 and 7 become "3,7").
                // Otherwise only the login's company is used. If the lookup returns null,
                // IdCompanies stays unset on the filter.
                string compShareKey = new SettingsBLL(LogInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult;
                if (!String.IsNullOrEmpty(compShareKey))
                {
                    IdCompanies = pXEBLL.GetIdCompaniesByNombreEntidad(compShareKey);
                    if (IdCompanies != null)
                        ped.IdCompanies = String.Join(",", IdCompanies);
                }
                else ped.IdCompanies = LogInfo.IdCompany.ToString();

                // The same active-patent list feeds the three patent dropdowns, while the three
                // customs dropdowns start disabled with only the placeholder until a patent is
                // picked.
                patList = patBLL.SelectAllPatentesActivas(ped);
                CargarDropDownList(ddlPatentPN, patList, "Number", "IdPatent");
                CargarDropDownList(ddlPatentPR, patList, "Number", "IdPatent");
                CargarDropDownListInicial(ddlCustomsPN);
                CargarDropDownListInicial(ddlCustomsPR);
                CargarDropDownListInicial(ddlCustomsFD);
                CargarDropDownList(ddlPatentFD, patList, "Number", "IdPatent");

                CatalogoFinder find = new CatalogoFinder();
                SettingsBLL settingsBll = new SettingsBLL(getLoginInfo());
                // Company settings decide the material-type label: "MLD" and "ERP" each pick a
                // resource string, and any other value leaves the label as the markup set it.
                Settings settings = settingsBll.SelectCompany(Convert.ToInt32(Session["IdCompania"].ToString()));
                if (settings != null)
                {
                    if (!string.IsNullOrEmpty(settings.MaterialType))
                    {
                        if (settings.MaterialType == "MLD")
                        {
                            lblMaterialType.Text = LocRM.GetString("AnexoClas");
                        }
                        else if (settings.MaterialType == "ERP")
                        {
                            lblMaterialType.Text = LocRM.GetString("TipoMaterial");
                        }
                    }
                }
                // cargarComboTiposMaterial reads the same company settings to choose the catalog
                // domain, so the label and the dropdown contents stay in step.
                cargarComboTiposMaterial();
                cargarTablaSecuenciaNumerosFactura();
                loadMovementNoticeNumberPattern();
                // Band 1 runs the client Hide call for the pedimento-number panel once the page
                // has rendered.
                HideSection(1);
                LoadGridCargoOrder();
            }
        }

        #endregion

        #region General Funcitions

        /// <summary>
        /// Re-shows one panel after a postback by registering a startup script, because server-side
        /// visibility alone does not restore the client-side panel state. The band picks the
        /// script: 1 and 2 for pedimento numbers, 3 for references, 4 for invoice sequences and 6
        /// for traffic folios. Any band without a case registers nothing.
        /// </summary>
        protected void HideSection(int band)
        {
            switch (band)
            {
                case 1: //secuencia de numeros de pedimento
                    trPedimentoNum.Visible = true;
                    trPedimentoRef.Visible = true;
                    lblCustomsPN.Visible = true;
                    lblErrorPN.Visible = true;
                    lblInitialValuePN.Visible = true;
                    lblPatentPN.Visible = true;
                    ScriptManager.RegisterStartupScript(this, GetType(), "ocultarweb1", "<script type=\"text/javascript\" language=\"javascript\">Hide('divPedimentosNumber','btnPedimentosNumber','txtShowPedimentosNumber');</script>", false);

                    break;
                case 2: //ocultar la de secuencia de numeros de pedimento
                    trPedimentoNum.Visible = true;
                    trPedimentoRef.Visible = true;
                    lblCustomsPN.Visible = true;
                    lblErrorPN.Visible = true;
                    lblInitialValuePN.Visible = true;
                    lblPatentPN.Visible = true;
                    ScriptManager.RegisterStartupScript(this, GetType(), "ocultarweb2", "<script type=\"text/javascript\" language=\"javascript\">OcultarOpcion2();</script>", false);

                    break;
                case 3: //ocultar la de secuencia de numeros de referencia
                    trPedimentoRef.Visible = true;
                    trPedimentoNum.Visible = true;
                    lblCustomPR.Visible = true;
                    lblErrorPR.Visible = true;
                    lblInitialValuePR.Visible = true;
                    lblPatentPR.Visible = true;
                    ScriptManager.RegisterStartupScript(this, GetType(), "ocultarweb3", "<script type=\"text/javascript\" language=\"javascript\">OcultarOpcion3();</script>", false);
                    break;
                case 4: //ocultar la de secuencia de de numeros de facturas
                    ScriptManager.RegisterStartupScript(this, GetType(), "ocultarweb3", "<script type=\"text/javascript\" language=\"javascript\">OcultarOpcion4();</script>", false);
                    break;
                case 6: //ocultar la de secuencia de de folios de trafico
                    ScriptManager.RegisterStartupScript(this, GetType(), "showTraficoPatternNumber", "<script type=\"text/javascript\" language=\"javascript\">showTraficoPatternNumber();</script>", false);
                    break;
            }

        }

        /// <summary>
        /// Rebinds a patent dropdown and appends the "(---)" placeholder with value "-1" as the
        /// last item, then selects it. Every Apply and change handler treats "-1" as "no
        /// selection".
        /// </summary>
        public void CargarDropDownList(DropDownList cbo, IList<PatentXEntity> List, string strSort, string strValue)
        {
            cbo.Items.Clear();
            // Selection is reset before DataBind because a DropDownList throws during binding when
            // a pending SelectedValue is missing from the new items.
            cbo.SelectedIndex = -1;
            cbo.SelectedValue = null;
            cbo.ClearSelection();

            cbo.DataSource = List;
            cbo.DataTextField = strSort;
            cbo.DataValueField = strValue;
            cbo.DataBind();
            cbo.Items.Add("(---)");
            cbo.Items[cbo.Items.Count - 1].Value = "-1";
            cbo.SelectedValue = "-1";
        }

        /// <summary>
        /// Same steps as CargarDropDownList for customs catalog entries, so customs dropdowns also
        /// end on the "-1" placeholder.
        /// </summary>
        public void CargarDropDownListAduanas(DropDownList cbo, IList<Catalogo> List, string strSort, string strValue)
        {
            cbo.Items.Clear();
            cbo.SelectedIndex = -1;
            cbo.SelectedValue = null;
            cbo.ClearSelection();

            cbo.DataSource = List;
            cbo.DataTextField = strSort;
            cbo.DataValueField = strValue;
            cbo.DataBind();
            cbo.Items.Add("(---)");
            cbo.Items[cbo.Items.Count - 1].Value = "-1";
            cbo.SelectedValue = "-1";
        }

        #region Patente

        /// <summary>
        /// Rebuilds the customs list for the chosen patent. Choosing the placeholder parses "-1",
        /// and ConsultarAduanas ignores non-positive ids, so the customs list keeps its previous
        /// items.
        /// </summary>
        protected void ddlPatentPN_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorPN.Text = string.Empty;
                ConsultarAduanas(1, int.Parse(ddlPatentPN.SelectedValue.ToString()));
                HideSection(2);//ocultar la secuencia de numeros de pedimento
            }
            catch (SupplyTrackValidationException ex)
            {
                custPN.ErrorMessage = ex.Message;
                custPN.IsValid = false;
            }
        }

        /// <summary>
        /// Only clears the error text and re-shows the pedimento-number panel so it stays open
        /// after the autopostback.
        /// </summary>
        protected void ddlCustomsPN_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorPN.Text = string.Empty;
                HideSection(2);//ocultar la secuencia de numeros de pedimento
            }
            catch (SupplyTrackValidationException ex)
            {
                custPN.ErrorMessage = ex.Message;
                custPN.IsValid = false;
            }
        }

        protected void ddlCustomsPR_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorPN.Text = string.Empty;
                HideSection(3);//ocultar la secuencia de numeros de pedimento
            }
            catch (SupplyTrackValidationException ex)
            {
                custPN.ErrorMessage = ex.Message;
                custPN.IsValid = false;
            }
        }

        /// <summary>
        /// Reference counterpart of ddlPatentPN_SelectedIndexChanged: tipo 2 targets ddlCustomsPR,
        /// and band 3 keeps the reference panel open.
        /// </summary>
        protected void ddlPatentPR_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorPN.Text = string.Empty;
                ConsultarAduanas(2, int.Parse(ddlPatentPR.SelectedValue.ToString()));
                HideSection(3);//ocultar la secuencia de numeros de pedimento
            }
            catch (SupplyTrackValidationException ex)
            {
                custPR.ErrorMessage = ex.Message;
                custPR.IsValid = false;
            }
        }

        /// <summary>
        /// Metodo para cosultar todas las aduanas en función de la patente de un cliente
        /// </summary>
        /// <param name="tipo">1:para la secuencia de numeros d epedimento 2: para la secuencia de numeros de referencia</param>
        /// <param name="IdPatente"></param>
        private void ConsultarAduanas(int tipo, int IdPatente)
        {
            LoginInfo logInfo = getLoginInfo();
            CatalogoBLL catBLL = new CatalogoBLL(logInfo);
            IList<Catalogo> Aduanas = new List<Catalogo>();
            // tipo 3 fills the list-of-documents customs dropdown. Any other tipo, or an id of
            // zero or less, leaves all dropdowns untouched.
            if (tipo == 1)
            {
                if (IdPatente > 0)
                {

                    Aduanas = catBLL.SelectAduanaByIdPatente(IdPatente);
                    ddlCustomsPN.Enabled = true;
                    CargarDropDownListAduanas(ddlCustomsPN, Aduanas, "Stringvar1", "IdCatalogo");
                }
            }
            else if (tipo == 2)
            {
                if (IdPatente > 0)
                {
                    Aduanas = catBLL.SelectAduanaByIdPatente(IdPatente);
                    ddlCustomsPR.Enabled = true;
                    CargarDropDownListAduanas(ddlCustomsPR, Aduanas, "Stringvar1", "IdCatalogo");
                }
            }
            else if (tipo == 3)
            {
                if (IdPatente > 0)
                {
                    Aduanas = catBLL.SelectAduanaByIdPatente(IdPatente);
                    ddlCustomsFD.Enabled = true;
                    CargarDropDownListAduanas(ddlCustomsFD, Aduanas, "Stringvar1", "IdCatalogo");
                }
            }
        }

        /// <summary>
        /// Metodo que carga el Dropdownlist de las aduanas cuando aún no carga ninguna patente
        /// </summary>
        /// <param name="cbo">controlo a rellenar</param>
        private void CargarDropDownListInicial(DropDownList cbo)
        {
            // Appends the placeholder without clearing, and disables the control until
            // ConsultarAduanas enables it for a real patent.
            cbo.Items.Add("(---)");
            cbo.Items[cbo.Items.Count - 1].Value = "-1";
            cbo.Enabled = false;
        }

        #endregion

        #region Pedimento Number

        /// <summary>
        /// Metodo que carga el Gridview de Numeros de pedimento inicial
        /// </summary>
        private void loadGridViewPedimentoNumber()
        {
            LoginInfo LogInfo = getLoginInfo();
            PedimentoNumberPatternBLL PedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(LogInfo);
            IList<PedimentoNumberPattern> lstPedimentoNumberPattern = new List<PedimentoNumberPattern>();
            // Both pedimento grids use the same BLL query and differ only in the pattern type code
            // resolved from "Numero" or "Referencia".
            lstPedimentoNumberPattern = PedimentoNumberPatternBLL.SelectPedimentoPatternNumberReference(
                    new PedimentoNumberPattern()
                {
                    PatternType = PedimentoObjectTypeParser.GetCode
                    (PedimentoObjectTypeParser.GetValue("Numero"))
                });
            grdPedimentoNumber.DataSource = lstPedimentoNumberPattern;
            grdPedimentoNumber.DataBind();
        }

        /// <summary>
        /// Metodo que carga el Gridview de Numeros de pedimento inicial
        /// </summary>
        private void loadGridViewPedimentoReference()
        {
            LoginInfo LogInfo = getLoginInfo();
            PedimentoNumberPatternBLL PedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(LogInfo);
            IList<PedimentoNumberPattern> lstPedimentoNumberPattern = new List<PedimentoNumberPattern>();
            lstPedimentoNumberPattern = PedimentoNumberPatternBLL.SelectPedimentoPatternNumberReference(
                    new PedimentoNumberPattern()
                    {
                        PatternType = PedimentoObjectTypeParser.GetCode
                        (PedimentoObjectTypeParser.GetValue("Referencia"))
                    });
            grdPedimentoReference.DataSource = lstPedimentoNumberPattern;
            grdPedimentoReference.DataBind();
        }

        /// <summary>
        /// Metodo que setea el evento de boton de cada una de las filas en el grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPedimentoNumber_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // Returning false from the client confirm cancels the delete postback; the
                // resource text is inserted inside the single-quoted script string.
                Button myButton = (Button)row.FindControl("grdbtnDeletePN");
                myButton.OnClientClick = "javascript:Respuesta = confirm('"
                    + Resources.SupplyTrack.DeleteCurrentRegister
                    + "');if(!Respuesta) return false;";
                LinkButton myLink = (LinkButton)row.FindControl("grdlblSelectPN");



            }
        }

        protected void grdPedimentoReference_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                Button myButton = (Button)row.FindControl("grdbtnDeletePR");
                myButton.OnClientClick = "javascript:Respuesta = confirm('"
                    + Resources.SupplyTrack.DeleteCurrentRegister
                    + "');if(!Respuesta) return false;";
            }
        }

        /// <summary>
        /// CommandArgument carries the pattern id. SelectPN loads that record into the form and
        /// keeps its id in hdnValuePN. DeletePN deletes it logically and rebinds the grid.
        /// </summary>
        protected void grdPedimentoNumber_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int intIdPedimentoNumber;
            LoginInfo LogInfo = getLoginInfo();
            PedimentoNumberPattern PedimentoNumberPattern = new PedimentoNumberPattern();
            PedimentoNumberPatternBLL PedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(LogInfo);
            HideSection(2);//ocultar la secuencia de numeros de pedimento
            switch (e.CommandName)
            {
                case "SelectPN":
                    lblErrorPN.Text = string.Empty;

                    intIdPedimentoNumber = int.Parse(e.CommandArgument.ToString().Trim());
                    hdnValuePN.Value = intIdPedimentoNumber.ToString();

                    PedimentoNumberPattern = PedimentoNumberPatternBLL.Select(intIdPedimentoNumber);
                    txtSequenceLengthPN.Text = PedimentoNumberPattern.SecuenceLength.ToString();
                    txtPrefixPN.Text = PedimentoNumberPattern.Prefix.ToString();
                    txtInitialValuePN.Text = PedimentoNumberPattern.InitialValue.ToString();
                    // The patent must be selected and ConsultarAduanas run before the customs
                    // value is set, because the customs items are rebuilt for that patent.
                    ddlPatentPN.SelectedValue = PedimentoNumberPattern.IdPatente.ToString();
                    ConsultarAduanas(1, PedimentoNumberPattern.IdPatente);
                    // UseDML maps onto the radio list values "true" and "false", the same strings
                    // rblPedimentoNumber_IndexChanged compares against.
                    rblPedimentoNumber.SelectedValue = PedimentoNumberPattern.UseDML ? "true" : "false";
                    ddlCustomsPN.Enabled = true;
                    // A null IdCustoms selects the "-1" placeholder that CargarDropDownListAduanas
                    // appended.
                    if (!PedimentoNumberPattern.IdCustoms.HasValue)
                        ddlCustomsPN.SelectedValue = "-1";
                    else
                        ddlCustomsPN.SelectedValue = PedimentoNumberPattern.IdCustoms.ToString();
                    break;
                case "DeletePN":
                    intIdPedimentoNumber = int.Parse(e.CommandArgument.ToString().Trim());
                    PedimentoNumberPatternBLL.LogicalDelete(intIdPedimentoNumber);
                    loadGridViewPedimentoNumber();
                    break;
            }
        }

        /// <summary>
        /// Mirrors grdPedimentoNumber_RowCommand for reference patterns, using hdnValuePR,
        /// ddlCustomsPR and band 3; its form has no UseDML choice.
        /// </summary>
        protected void grdPedimentoReference_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            HideSection(3);//ocultar la secuencia de numeros de pedimento
            int intIdPedimentoReference;
            LoginInfo LogInfo = getLoginInfo();
            PedimentoNumberPattern PedimentoNumberPattern = new PedimentoNumberPattern();
            PedimentoNumberPatternBLL PedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(LogInfo);
            switch (e.CommandName)
            {
                case "SelectPR":
                    lblErrorPR.Text = string.Empty;
                    GridView grd = new GridView();
                    intIdPedimentoReference = int.Parse(e.CommandArgument.ToString().Trim());
                    hdnValuePR.Value = intIdPedimentoReference.ToString();
                    PedimentoNumberPattern = PedimentoNumberPatternBLL.Select(intIdPedimentoReference);
                    txtSequenceLengthPR.Text = PedimentoNumberPattern.SecuenceLength.ToString();
                    txtPrefixPR.Text = PedimentoNumberPattern.Prefix.ToString();
                    txtInitialValuePR.Text = PedimentoNumberPattern.InitialValue.ToString();
                    ddlPatentPR.SelectedValue = PedimentoNumberPattern.IdPatente.ToString();
                    ConsultarAduanas(2, PedimentoNumberPattern.IdPatente);
                    ddlCustomsPR.Enabled = true;
                    if (!PedimentoNumberPattern.IdCustoms.HasValue)
                        ddlCustomsPR.SelectedValue = "-1";
                    else
                        ddlCustomsPR.SelectedValue = PedimentoNumberPattern.IdCustoms.ToString();
                    break;
                case "DeletePR":
                    intIdPedimentoReference = int.Parse(e.CommandArgument.ToString().Trim());
                    PedimentoNumberPatternBLL.LogicalDelete(intIdPedimentoReference);
                    loadGridViewPedimentoReference();
                    break;
            }
        }

        /// <summary>
        /// Evento que evalua el cambio de página en el grid de numeros de pedimento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPedimentoNumber_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index must be set before rebinding so the grid renders the requested page.
            grdPedimentoNumber.PageIndex = e.NewPageIndex;
            loadGridViewPedimentoNumber();
            HideSection(2);//ocultar la secuencia de numeros de pedimento
        }

        protected void grdPedimentoReference_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdPedimentoReference.PageIndex = e.NewPageIndex;
            loadGridViewPedimentoReference();
            HideSection(3);//ocultar la secuencia de numeros de pedimento
        }

        /// <summary>
        /// Metodo que aplica los cambios para la secuencia de pedimento numbers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApplyPN_OnClick(object sender, EventArgs e)
        {
            // Builds a "Numero" pattern from the form, then finds any existing pattern with the
            // same type, patent and customs. It updates the first match or inserts when there is
            // none, so each combination keeps one record.
            HideSection(2);//ocultar la secuencia de numeros de pedimento
            LoginInfo LogInfo = getLoginInfo();
            PedimentoNumberPatternBLL PedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(LogInfo);
            PedimentoNumberPattern PedimentoNumberPattern = new PedimentoNumberPattern();
            IList<PedimentoNumberPattern> lst = new List<PedimentoNumberPattern>();
            bool UseDML = false;
            PedimentoNumberPattern.IdPatente = int.Parse(ddlPatentPN.SelectedValue);
            // A customs value below zero, which is the "-1" placeholder, is stored as null and
            // means the pattern is not tied to a customs office.
            if (int.Parse(ddlCustomsPN.SelectedValue) < 0)
            {
                PedimentoNumberPattern.IdCustoms = null;
            }
            else
            {
                PedimentoNumberPattern.IdCustoms = int.Parse(ddlCustomsPN.SelectedValue);
            }
           
            PedimentoNumberPattern.UseDML = Boolean.Parse(rblPedimentoNumber.SelectedValue);
            PedimentoNumberPattern.PatternType = PedimentoObjectTypeParser.GetCode(PedimentoObjectTypeParser.GetValue("Numero"));
            // With UseDML off, the manual fields are used: an empty length becomes 0 and an empty
            // initial value becomes null. With UseDML on, all three are blanked.
            if (!PedimentoNumberPattern.UseDML)
            {
                PedimentoNumberPattern.Prefix = txtPrefixPN.Text;
                if (string.IsNullOrEmpty(txtSequenceLengthPN.Text)) PedimentoNumberPattern.SecuenceLength =0;
                else PedimentoNumberPattern.SecuenceLength = int.Parse(txtSequenceLengthPN.Text);
                if (string.IsNullOrEmpty(txtInitialValuePN.Text)) PedimentoNumberPattern.InitialValue = null;
                else PedimentoNumberPattern.InitialValue = int.Parse(txtInitialValuePN.Text);
            }
            else
            {
                PedimentoNumberPattern.Prefix = "";
                PedimentoNumberPattern.SecuenceLength = null;
                PedimentoNumberPattern.InitialValue = null;
            }
            PedimentoNumberPattern.Active = true;

            // The lookup key carries only type, patent and customs; IdCustoms is left unset for
            // the placeholder, matching the null stored above.
            PedimentoNumberPattern plNumber = new PedimentoNumberPattern();
            plNumber.PatternType = PedimentoObjectTypeParser.GetCode(PedimentoObjectTypeParser.GetValue("Numero"));
            plNumber.IdPatente = PedimentoNumberPattern.IdPatente;
            if (ddlCustomsPN.SelectedValue != "-1") plNumber.IdCustoms = int.Parse(ddlCustomsPN.SelectedValue);

            lst = PedimentoNumberPatternBLL.
                SelectPedimentoPatternNumberOrReference(plNumber);
            // UseDML is set again from the radio position, so the first item (index 0) means true
            // regardless of the parsed value.
            PedimentoNumberPattern.UseDML = (rblPedimentoNumber.SelectedIndex == 0);
            
            if (lst.Count == 0)
            {
                PedimentoNumberPatternBLL.Insert(PedimentoNumberPattern);
            }
            else
            {
                // Taking the id of the first match turns the save into an update of that record
                // instead of a second row.
                PedimentoNumberPattern.IdPedimentoNumberPattern = lst[0].IdPedimentoNumberPattern;
                PedimentoNumberPatternBLL.Update(PedimentoNumberPattern);
            }
            // Resets the selection marker and clears the form so the next Apply starts as a new
            // entry.
            hdnValuePN.Value = "0";
            LimpiarControles(1);
            loadGridViewPedimentoNumber();
        }

        /// <summary>
        /// evento cuando se hara uso de los digitos consecutivos de la secuencia de pedimento number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rblPedimentoNumber_IndexChanged(object sender, EventArgs e)
        {
            // Choosing "true" disables the prefix, length and initial-value boxes and their
            // validators, so a blank manual definition still passes validation. Choosing "false"
            // re-enables them and marks length as required.
            HideSection(2);//ocultar la secuencia de numeros de pedimento
            if (rblPedimentoNumber.SelectedValue == "true")
            {
                txtSequenceLengthPN.CssClass = "";
                regSequenceLengthPN.Enabled = false;
                rfvregSequenceLengthPN.Enabled = false;
                RegPrefixPN.Enabled = false;
                RegInitialValuePN.Enabled = false;
                txtSequenceLengthPN.Enabled = false;
                txtInitialValuePN.Enabled = false;
                txtPrefixPN.Enabled = false;
            }
            else
            {
                txtSequenceLengthPN.CssClass = "RequiredField";
                regSequenceLengthPN.Enabled = true;
                rfvregSequenceLengthPN.Enabled = true;
                RegPrefixPN.Enabled = true;
                RegInitialValuePN.Enabled = true;
                txtSequenceLengthPN.Enabled = true;
                txtInitialValuePN.Enabled = true;
                txtPrefixPN.Enabled = true;
            }
        }

        /// <summary>
        /// Reference counterpart of btnApplyPN_OnClick without the UseDML branch: prefix, length
        /// (empty becomes 0) and initial value (empty becomes null) are always read. It looks up
        /// type, patent and customs, then updates the first match or inserts.
        /// </summary>
        protected void btnApplyPR_OnClick(object sender, EventArgs e)
        {
            HideSection(3);//ocultar la secuencia de numeros de pedimento
            LoginInfo LogInfo = getLoginInfo();
            PedimentoNumberPatternBLL PedimentoNumberPatternBLL = new PedimentoNumberPatternBLL(LogInfo);
            PedimentoNumberPattern PedimentoNumberPattern = new PedimentoNumberPattern();
            IList<PedimentoNumberPattern> lst = new List<PedimentoNumberPattern>();
            PedimentoNumberPattern.IdPatente = int.Parse(ddlPatentPR.SelectedValue);
            if (int.Parse(ddlCustomsPR.SelectedValue) < 0)
                PedimentoNumberPattern.IdCustoms = null;
            else
                PedimentoNumberPattern.IdCustoms = int.Parse(ddlCustomsPR.SelectedValue);
            PedimentoNumberPattern.PatternType = PedimentoObjectTypeParser.GetCode(PedimentoObjectTypeParser.GetValue("Referencia"));
            PedimentoNumberPattern.Prefix = txtPrefixPR.Text;
            if (string.IsNullOrEmpty(txtSequenceLengthPR.Text)) PedimentoNumberPattern.SecuenceLength = 0;
            else PedimentoNumberPattern.SecuenceLength = int.Parse(txtSequenceLengthPR.Text);
            if (string.IsNullOrEmpty(txtInitialValuePR.Text)) PedimentoNumberPattern.InitialValue = null;
            else PedimentoNumberPattern.InitialValue = int.Parse(txtInitialValuePR.Text);
            PedimentoNumberPattern.Active = true;

            PedimentoNumberPattern plNumber = new PedimentoNumberPattern();
            plNumber.PatternType = PedimentoObjectTypeParser.GetCode(PedimentoObjectTypeParser.GetValue("Referencia"));
            plNumber.IdPatente = PedimentoNumberPattern.IdPatente;
            if (ddlCustomsPR.SelectedValue != "-1") plNumber.IdCustoms = int.Parse(ddlCustomsPR.SelectedValue);

            lst = PedimentoNumberPatternBLL.
                SelectPedimentoPatternNumberOrReference(plNumber);

            if (lst.Count == 0)
            {
                PedimentoNumberPatternBLL.Insert(PedimentoNumberPattern);
            }
            else
            {
                PedimentoNumberPattern.IdPedimentoNumberPattern = lst[0].IdPedimentoNumberPattern;
                PedimentoNumberPatternBLL.Update(PedimentoNumberPattern);
            }
            hdnValuePR.Value = "0";
            LimpiarControles(2);
            loadGridViewPedimentoReference();
        }
        /// <summary>
        /// Metodo que limpia los campos dentro de los secuencialidades en pedimentos (tipo views)
        /// </summary>
        /// <param name="val"></param>
        private void LimpiarControles(int val)
        {
            // val 1 clears the pedimento-number form, 2 the reference form and 3 the invoice form;
            // other values do nothing.
            if (val == 1)
            {
                txtInitialValuePN.Text = String.Empty;
                txtPrefixPN.Text = String.Empty;
                txtSequenceLengthPN.Text = string.Empty;
                ddlCustomsPN.SelectedValue = "-1";
                ddlPatentPN.SelectedValue = "-1";
            }
            else if (val == 2)
            {
                txtInitialValuePR.Text = String.Empty;
                txtPrefixPR.Text = String.Empty;
                txtSequenceLengthPR.Text = string.Empty;
                ddlCustomsPR.SelectedValue = "-1";
                ddlPatentPR.SelectedValue = "-1";
            }
            else if (val == 3)
            {
                ddlMaterialType.SelectedValue = "-1";
                txtSequenceLengthIN.Text = "";
                txtPrefixIN.Text = "";
                txtInitialValueIN.Text = "";
                chkActiveIN.Checked = true;
                txtENLegend.Text = "";
                txtESLegend.Text = "";
                // "-1" in this hidden field makes btnApplyIN_OnClick insert instead of update.
                hdnIdInvoiceNumberPattern.Value = "-1";
                lblErrorIN.Text = "";
            }
        }
        #endregion

        #region InvoiceSequence

        /// <summary>
        /// Mostrar en la tabla las secuencias de la factura que se han creado
        /// </summary>
        public void cargarTablaSecuenciaNumerosFactura()
        {
            // Loads the invoice patterns of the session company and binds them through
            // FillOboutGrid using the login culture.
            InvoiceNumberPatternBLL invoiceNumberPatternBLL = new InvoiceNumberPatternBLL(getLoginInfo());
            InvoiceNumberPattern invoiceNumberPattern = new InvoiceNumberPattern();
            LoginInfo objLoginInfo = getLoginInfo();

            int IdCompany = Convert.ToInt32(Session["IdCompania"].ToString());

            IList<InvoiceNumberPattern> lstInvoiceNumber = invoiceNumberPatternBLL.
               SelectInvoiceNumberPattern(IdCompany);

            FillObjects.FillOboutGrid(grdInvoiceSequenceResults, lstInvoiceNumber, objLoginInfo.Culture);
            grdInvoiceSequenceResults.Visible = true;
        }

        /// <summary>
        /// Fills the material dropdown only when company settings exist and MaterialType is set:
        /// catalog domain 34 for "MLD" and 21 for anything else. Items are "(---)" with "-1", then
        /// the upper-cased EverythingElse text with "0", then each active catalog entry in the
        /// order the BLL returns.
        /// </summary>
        public void cargarComboTiposMaterial()
        {
            CatalogoBLL CatBLL = new CatalogoBLL(getLoginInfo());
            LoginInfo objLoginInfo = getLoginInfo();
            Catalogo cat = new Catalogo();
            SettingsBLL settingsBll = new SettingsBLL(getLoginInfo());
            Settings settings = settingsBll.SelectCompany(Convert.ToInt32(Session["IdCompania"].ToString()));
            if (settings != null)
            {
                if (!string.IsNullOrEmpty(settings.MaterialType))
                {
                    if (settings.MaterialType == "MLD")
                    {
                        cat.IdDominio = 34;
                    }
                    else
                    {
                        cat.IdDominio = 21;
                    }
                    cat.Activo = true;
                    cat.Culture = objLoginInfo.Culture;

                    IList<Catalogo> CatList = new List<Catalogo>();
                    CatList = CatBLL.SelectCatOrdered(cat);

                    ListItem _list = new ListItem("(---)", "-1");
                    ddlMaterialType.Items.Add(_list);
                    _list = new ListItem(Resources.SupplyTrack.EverythingElse.ToUpper(), "0");
                    ddlMaterialType.Items.Add(_list);
                    foreach (Catalogo _cat in CatList)
                    {
                        // Text is StringVar1 plus name, with " / description" added only when the
                        // trimmed texts differ. For "A1", "Steel", "Steel" this gives "A1 Steel";
                        // with description "Sheet" it gives "A1 Steel / Sheet". en-US uses
                        // Name/Description, other cultures Nombre/Descripcion.
                        if (objLoginInfo.Culture == "en-US")
                        {
                            _cat.Name = (_cat.Name.Trim().Equals(_cat.Description.Trim()) ? _cat.StringVar1 + " " + _cat.Name : _cat.StringVar1 + " " + _cat.Name + " / " + _cat.Description);
                        }
                        else _cat.Name = (_cat.Nombre.Trim().Equals(_cat.Descripcion.Trim()) ? _cat.StringVar1 + " " + _cat.Nombre : _cat.StringVar1 + " " + _cat.Nombre + " / " + _cat.Descripcion);
                        _list = new ListItem(_cat.Name, _cat.IdCatalogo.ToString());
                        ddlMaterialType.Items.Add(_list);
                    }
                    ddlMaterialType.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Metodo que carga en la tabla la secuencia de facturas que se han generado
        /// donde se proporciona la opción de select y delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdInvoiceSequence_SelectRow(object sender, CommandEventArgs e)
        {

            // Storing the id in the hidden field switches the next Apply to update mode for this
            // pattern.
            int intInvoiceSequenceNumber = int.Parse(e.CommandArgument.ToString());

            //Update, Poner el "id" en un hiden
            hdnIdInvoiceNumberPattern.Value = intInvoiceSequenceNumber.ToString();

            seleccionar(intInvoiceSequenceNumber);
        }

        private void seleccionar(int idInvoiceSequence)
        {
            InvoiceNumberPatternBLL invoiceNumberPatternBLL = new InvoiceNumberPatternBLL(getLoginInfo());
            InvoiceNumberPattern invoiceNumberPattern = new InvoiceNumberPattern();
            invoiceNumberPattern = invoiceNumberPatternBLL.SelectObjectInvoiceNumberPatternById(idInvoiceSequence);

            // A stored material id of -1 is shown as the "0" EverythingElse item, since "-1" is
            // the placeholder entry in this dropdown.
            ddlMaterialType.SelectedValue = (invoiceNumberPattern.IdMaterialType.ToString() == "-1" ? "0" : invoiceNumberPattern.IdMaterialType.ToString());
            rblOperationType.SelectedValue = invoiceNumberPattern.OperationType.ToString();
            txtSequenceLengthIN.Text = invoiceNumberPattern.Length.ToString();
            txtPrefixIN.Text = invoiceNumberPattern.PatternPrefix;
            txtInitialValueIN.Text = invoiceNumberPattern.StartNumber.ToString();
            chkActiveIN.Checked = invoiceNumberPattern.Active;
            txtENLegend.Text = invoiceNumberPattern.LeyendaAmericana.ToString();
            txtESLegend.Text = invoiceNumberPattern.LeyendaMexicana.ToString();

            // The defining fields stay editable when the user holds role "1587" or the pattern has
            // no related invoices. Otherwise material, initial value, length, operation type and
            // prefix are locked, while the active flag and both legends stay editable.
            bool hasPermission = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1587") || !invoiceNumberPatternBLL.IsInvoiceRelation(invoiceNumberPattern);
            habilitarControles(hasPermission);

            lblErrorIN.Text = "";

            HideSection(4);
        }

        /// <summary>
        /// Enables or disables only the fields that define how numbers are built;
        /// habilitarControles(true) is called on New to undo an earlier lock.
        /// </summary>
        public void habilitarControles(bool band)
        {
            ddlMaterialType.Enabled = band;
            txtInitialValueIN.Enabled = band;
            txtSequenceLengthIN.Enabled = band;
            rblOperationType.Enabled = band;
            txtPrefixIN.Enabled = band;
        }


        protected void grdInvoiceSequence_DeleteRow(object sender, CommandEventArgs e)
        {
            int intInvoiceSequenceNumber = int.Parse(e.CommandArgument.ToString());
            eliminarInvoiceSequence(intInvoiceSequenceNumber);
        }

        /// <summary>
        /// Insert or update is chosen only by the hidden id, which is "-1" after
        /// LimpiarControles(3) and a real id after a row is selected.
        /// </summary>
        protected void btnApplyIN_OnClick(object sender, EventArgs e)
        {
            if (hdnIdInvoiceNumberPattern.Value == "-1")
            {
                agregarInvoiceNumber();
            }
            else
            {
                actulizarInvoiceNumber();
            }
        }

        /// <summary>
        /// Unlocks the fields first, because a previously selected pattern may have locked them.
        /// </summary>
        protected void btnNewIN_OnClick(object sender, EventArgs e)
        {
            habilitarControles(true);
            LimpiarControles(3);
            HideSection(4);
        }

        /// <summary>
        /// Rebuilds the whole pattern from the form under the stored id; an empty initial value
        /// saves as 1. int.Parse throws FormatException on an empty length.
        /// </summary>
        public void actulizarInvoiceNumber()
        {
            InvoiceNumberPatternBLL invoiceNumberPatternBLL = new InvoiceNumberPatternBLL(getLoginInfo());
            InvoiceNumberPattern invoiceNumberPattern = new InvoiceNumberPattern();

            invoiceNumberPattern.IdInvoiceNumberPattern = int.Parse(hdnIdInvoiceNumberPattern.Value);
            invoiceNumberPattern.IdMaterialType = int.Parse(ddlMaterialType.SelectedValue);
            invoiceNumberPattern.Length = int.Parse(txtSequenceLengthIN.Text);
            invoiceNumberPattern.PatternPrefix = txtPrefixIN.Text;
            invoiceNumberPattern.IdCompany = int.Parse(Session["IdCompania"].ToString());
            invoiceNumberPattern.StartNumber = int.Parse((txtInitialValueIN.Text == "" ? "1" : txtInitialValueIN.Text));
            invoiceNumberPattern.OperationType = char.Parse(rblOperationType.SelectedValue);
            invoiceNumberPattern.Active = chkActiveIN.Checked;
            invoiceNumberPattern.LeyendaAmericana = txtENLegend.Text;
            invoiceNumberPattern.LeyendaMexicana = txtESLegend.Text;
            // Saving goes ahead when the pattern is inactive or the BLL finds no conflicting
            // pattern. Only active patterns are checked for duplicates, and a blocked save keeps
            // the form filled and shows FolioConfigExists.
            if (!invoiceNumberPattern.Active || (!invoiceNumberPatternBLL.ExistsInvoiceNumberPattern(invoiceNumberPattern)))
            {
                invoiceNumberPatternBLL.UpdateInvoiceNumberPattern(invoiceNumberPattern);
                LimpiarControles(3);
                cargarTablaSecuenciaNumerosFactura();
            }
            else
            {
                lblErrorIN.Text = Resources.Errors.FolioConfigExists;
            }
            HideSection(4);
        }

        /// <summary>
        /// Same form mapping and duplicate rule as actulizarInvoiceNumber, but it inserts a new
        /// pattern and sends no id.
        /// </summary>
        protected void agregarInvoiceNumber()
        {
            InvoiceNumberPatternBLL invoiceNumberPatternBLL = new InvoiceNumberPatternBLL(getLoginInfo());
            InvoiceNumberPattern invoiceNumberPattern = new InvoiceNumberPattern();
            invoiceNumberPattern.IdMaterialType = int.Parse(ddlMaterialType.SelectedValue);
            invoiceNumberPattern.Length = int.Parse(txtSequenceLengthIN.Text);
            invoiceNumberPattern.PatternPrefix = txtPrefixIN.Text;
            invoiceNumberPattern.IdCompany = int.Parse(Session["IdCompania"].ToString());
            invoiceNumberPattern.StartNumber = int.Parse((txtInitialValueIN.Text == "" ? "1" : txtInitialValueIN.Text));
            invoiceNumberPattern.OperationType = char.Parse(rblOperationType.SelectedValue);
            invoiceNumberPattern.Active = chkActiveIN.Checked;
            invoiceNumberPattern.LeyendaAmericana = txtENLegend.Text;
            invoiceNumberPattern.LeyendaMexicana = txtESLegend.Text;
            if (!invoiceNumberPattern.Active || (!invoiceNumberPatternBLL.ExistsInvoiceNumberPattern(invoiceNumberPattern)))
            {
                invoiceNumberPatternBLL.InsertInvoiceNumberPattern(invoiceNumberPattern);
                LimpiarControles(3);
                cargarTablaSecuenciaNumerosFactura();
            }
            else
            {
                lblErrorIN.Text = Resources.Errors.FolioConfigExists;
            }
            HideSection(4);
        }

        /// <summary>
        /// Deletion is allowed when the user holds role "1586" or the pattern has no related
        /// invoices. Otherwise FolioConfigCantDelete is shown, and the invoice panel is re-shown
        /// either way.
        /// </summary>
        public void eliminarInvoiceSequence(int id)
        {
            InvoiceNumberPatternBLL invoiceNumberPatternBLL = new InvoiceNumberPatternBLL(getLoginInfo());
            InvoiceNumberPattern invoiceNumberPattern = new InvoiceNumberPattern();
            invoiceNumberPattern = invoiceNumberPatternBLL.SelectObjectInvoiceNumberPatternById(id);
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1586") || !invoiceNumberPatternBLL.IsInvoiceRelation(invoiceNumberPattern))
            {
                    invoiceNumberPatternBLL.DeleteInvoiceNumberPattern(id);
                    LimpiarControles(3);
                    cargarTablaSecuenciaNumerosFactura();                
            }
            else lblErrorIN.Text = Resources.Errors.FolioConfigCantDelete;
            HideSection(4);
        }
        #endregion

        #region Movements Notice
        /// <summary>
        /// Keeps one movement-notice pattern per company. All three fields, including the prefix,
        /// are parsed as integers, so non-numeric input throws FormatException. An existing active
        /// pattern for the company is updated under its looked-up id; otherwise a new one is
        /// inserted.
        /// </summary>
        protected void btnApplyMovementNoticeNumberPattern_OnClick(object sender, EventArgs e)
        {
            LoginInfo objLogin = getLoginInfo();
            MovementNoticeNumberPattern movementNoticeNumberPattern = new MovementNoticeNumberPattern();
            MovementNoticeNumberPatternBLL movementNoticeNumberPatternBLL = new MovementNoticeNumberPatternBLL(objLogin);
            movementNoticeNumberPattern.IdCompany = objLogin.IdCompany;
            movementNoticeNumberPattern.Active = true;
            movementNoticeNumberPattern.Prefix = int.Parse(txtPrefixMovN.Text);
            movementNoticeNumberPattern.SequenceLength = int.Parse(txtSequenceMovN.Text);
            movementNoticeNumberPattern.InitialValue = int.Parse(txtInitialValueMovN.Text);
            if (!movementNoticeNumberPatternBLL.ExistMovementNumberCompany(movementNoticeNumberPattern))
            {
                movementNoticeNumberPatternBLL.Insert(movementNoticeNumberPattern);
            }
            else
            {
                movementNoticeNumberPattern.IdMovementNoticeNumberPattern = movementNoticeNumberPatternBLL.SelectMovemenNoticePatterNumber(movementNoticeNumberPattern).IdMovementNoticeNumberPattern;
                movementNoticeNumberPatternBLL.Update(movementNoticeNumberPattern);
            }
            // Re-opens the movement-notice panel on the client after the postback.
            ScriptManager.RegisterStartupScript(this, GetType(), "showMovementNoticePatternNumber", "<script type=\"text/javascript\" language=\"javascript\">showMovementNoticePatternNumber();</script>", false);
        }

        /// <summary>
        /// Fills the form with the company's active pattern if there is one; otherwise the boxes
        /// keep their markup values.
        /// </summary>
        private void loadMovementNoticeNumberPattern()
        {
            LoginInfo LogInfo = getLoginInfo();
            MovementNoticeNumberPattern movementNoticeNumberPattern = new MovementNoticeNumberPattern();
            MovementNoticeNumberPatternBLL movementNoticeNumberPatternBLL = new MovementNoticeNumberPatternBLL(LogInfo);
            movementNoticeNumberPattern.Active = true;
            movementNoticeNumberPattern.IdCompany = LogInfo.IdCompany;
            if (movementNoticeNumberPatternBLL.ExistMovementNumberCompany(movementNoticeNumberPattern))
            {
                movementNoticeNumberPattern = movementNoticeNumberPatternBLL.SelectMovemenNoticePatterNumber(movementNoticeNumberPattern);
                txtPrefixMovN.Text = movementNoticeNumberPattern.Prefix.ToString();
                txtSequenceMovN.Text = movementNoticeNumberPattern.SequenceLength.ToString();
                txtInitialValueMovN.Text = movementNoticeNumberPattern.InitialValue.ToString();
            }
        }
        #endregion

        #region List of Documents

        /// <summary>
        /// Builds the pattern from the form and leaves fields unset when their box is empty or the
        /// dropdown is on "-1". It inserts only when the BLL reports no existing match and no row
        /// is selected (hdnValueFD is "0"); otherwise it updates the record whose id is in
        /// hdnValueFD.
        /// </summary>
        protected void btnApplyFD_OnClick(object sender, EventArgs e)
        {
            ListDocNumberPattern list = new ListDocNumberPattern();
            ListDocNumberPatternBLL listBLL = new ListDocNumberPatternBLL(getLoginInfo());
            if (ddlPatentFD.SelectedValue != "-1") list.IdPatente = int.Parse(ddlPatentFD.SelectedValue);
            if (!string.IsNullOrEmpty(txtSequenceLengthFD.Text)) list.SequenceLength = int.Parse(txtSequenceLengthFD.Text);
            if (ddlCustomsFD.SelectedValue != "-1") list.IdAduana = int.Parse(ddlCustomsFD.SelectedValue);
            else list.IdAduana = null;
            if (!string.IsNullOrEmpty(txtPrefixFD.Text)) list.Prefix = txtPrefixFD.Text;
            if (!string.IsNullOrEmpty(txtCAAT.Text)) list.CAAT = txtCAAT.Text;
            if (!string.IsNullOrEmpty(txtInitialValueFD.Text)) list.InitialValue = int.Parse(txtInitialValueFD.Text);
            list.Active = cbActiveFD.Checked;

            ListDocNumberPatternBLL listDocNumberPatternBLL = new ListDocNumberPatternBLL(getLoginInfo());

            if (listBLL.ExistListDocument(list) == 0 && hdnValueFD.Value == "0")
            {
                listBLL.InsertListDocNumberPattern(list);
            }
            else
            {
                list.IdListDocNumberPattern = int.Parse(hdnValueFD.Value);
                listBLL.UpdateListDocNumberPattern(list);
            }
            loadGridViewListDocuments();
            limpiaControlesListOfDocuments();
        }

        /// <summary>
        /// Clears the list-of-documents error text before handing over to HideSection.
        /// </summary>
        protected void ddlCustomsFD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorFD.Text = string.Empty;
                HideSection(5);
            }
            catch (SupplyTrackValidationException ex)
            {
                custPN.ErrorMessage = ex.Message;
                custPN.IsValid = false;
            }
        }

        /// <summary>
        /// Besides the delete confirm, the row's Active checkbox is ticked from the bound item;
        /// inactive rows keep the template's unchecked default.
        /// </summary>
        protected void grdFolioDocuments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                Button myButton = (Button)row.FindControl("grdbtnDeleteFD");
                myButton.OnClientClick = "javascript:Respuesta = confirm('"
                    + Resources.SupplyTrack.DeleteCurrentRegister
                    + "');if(!Respuesta) return false;";
                LinkButton myLink = (LinkButton)row.FindControl("grdlblSelectFD");

                CheckBox cbActive = (CheckBox)row.FindControl("cbActiveLD") as CheckBox;

                ListDocNumberPattern List = row.DataItem as ListDocNumberPattern;
                if (List.Active)
                    cbActive.Checked = true;

            }

        }

        /// <summary>
        /// SelectFD rebuilds the patent list with the same CompaniesShare rule as Page_Load, resets
        /// customs, then loads the record into the form and keeps its id in hdnValueFD for the next
        /// Apply. DeleteFD calls DeleteDocNumPatter and rebinds the grid.
        /// </summary>
        protected void grdFolioDocuments_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int intIdFolioDocuments;
            LoginInfo LogInfo = getLoginInfo();
            ListDocNumberPattern list = new ListDocNumberPattern();
            ListDocNumberPatternBLL listBLL = new ListDocNumberPatternBLL(getLoginInfo());

            switch (e.CommandName)
            {
                case "SelectFD":

                    IList<PatentXEntity> patList = new List<PatentXEntity>();
                    PatentXEntityBLL patBLL = new PatentXEntityBLL(LogInfo);
                    PatentXEntityBLL pXEBLL = new PatentXEntityBLL(LogInfo);
                    Pedimento ped = new Pedimento();
                    IList<string> IdCompanies;
                    string compShareKey = new SettingsBLL(LogInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult;
                    if (!String.IsNullOrEmpty(compShareKey))
                    {
                        IdCompanies = pXEBLL.GetIdCompaniesByNombreEntidad(compShareKey);
                        if (IdCompanies != null)
                            ped.IdCompanies = String.Join(",", IdCompanies);
                    }
                    else ped.IdCompanies = LogInfo.IdCompany.ToString();
                    patList = patBLL.SelectAllPatentesActivas(ped);
                    CargarDropDownListInicial(ddlCustomsFD);
                    CargarDropDownList(ddlPatentFD, patList, "Number", "IdPatent");
                    lblErrorPR.Text = string.Empty;
                    GridView grd = new GridView();
                    intIdFolioDocuments = int.Parse(e.CommandArgument.ToString().Trim());
                    hdnValueFD.Value = intIdFolioDocuments.ToString();
                    list = listBLL.SelectDocNumberPattern(intIdFolioDocuments);
                    txtSequenceLengthFD.Text = list.SequenceLength.ToString();
                    txtPrefixFD.Text = list.Prefix;
                    txtCAAT.Text = list.CAAT;
                    txtInitialValueFD.Text = list.InitialValue.ToString();
                    cbActiveFD.Checked = list.Active;
                    int id = list.IdPatente;
                    bool idAduana = (list.IdAduana != 0 ? true : false);
                    // The patent is selected before the customs list is rebuilt for it, so the
                    // stored customs id can then be found among the items.
                    ddlPatentFD.SelectedValue = list.IdPatente.ToString();
                    IList<Catalogo> Aduanas = new List<Catalogo>();
                    CatalogoBLL catBLL = new CatalogoBLL(LogInfo);
                    Aduanas = catBLL.SelectAduanaByIdPatente(list.IdPatente);
                    ddlCustomsFD.Enabled = true;
                    CargarDropDownListAduanas(ddlCustomsFD, Aduanas, "Stringvar1", "IdCatalogo");
                    // A null IdAduana selects the "-1" placeholder.
                    if (!list.IdAduana.HasValue)
                        ddlCustomsFD.SelectedValue = "-1";
                    else
                        ddlCustomsFD.SelectedValue = list.IdAduana.ToString();
                    break;
                case "DeleteFD":
                    intIdFolioDocuments = int.Parse(e.CommandArgument.ToString().Trim());
                    listBLL.DeleteDocNumPatter(intIdFolioDocuments);
                    loadGridViewListDocuments();
                    break;
            }
        }

        protected void grdFolioDocuments_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            
        }

        /// <summary>
        /// tipo 3 makes ConsultarAduanas fill ddlCustomsFD for the chosen patent; a placeholder
        /// choice parses "-1" and changes nothing.
        /// </summary>
        protected void ddlPatentFD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorPN.Text = string.Empty;
                ConsultarAduanas(3, int.Parse(ddlPatentFD.SelectedValue.ToString()));
                HideSection(5);
            }
            catch (SupplyTrackValidationException ex)
            {
                custPR.ErrorMessage = ex.Message;
                custPR.IsValid = false;
            }
        }

        /// <summary>
        /// Setting hdnValueFD back to "0" returns the next Apply to insert mode.
        /// </summary>
        public void limpiaControlesListOfDocuments()
        {
            ddlPatentFD.SelectedValue = "-1";
            txtSequenceLengthFD.Text = "";
            ddlCustomsFD.SelectedValue = "-1";
            txtPrefixFD.Text = "";
            txtCAAT.Text = "";
            txtInitialValueFD.Text = "";
            cbActiveFD.Checked = true;
            hdnValueFD.Value = "0";
        }

        /// <summary>
        /// Passes an empty filter object to the BLL and binds whatever list it returns.
        /// </summary>
        private void loadGridViewListDocuments()
        {
            LoginInfo LogInfo = getLoginInfo();
            ListDocNumberPatternBLL listDocBLL = new ListDocNumberPatternBLL(LogInfo);
            IList<ListDocNumberPattern> lstDocNumberPatter = new List<ListDocNumberPattern>();
            ListDocNumberPattern ldnp = new ListDocNumberPattern();
            lstDocNumberPatter = listDocBLL.SelectListDocNumberPattern(ldnp);
            grdFolioDocuments.DataSource = lstDocNumberPatter;
            grdFolioDocuments.DataBind();
        }


        #endregion

        #region Cargo Order
        /// <summary>
        /// Same row setup as the other grids: delete confirm, plus the Active checkbox ticked from
        /// the bound CargoOrderNumberPattern.
        /// </summary>
        protected void grdCargoOrder_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                Button myButton = (Button)row.FindControl("lkbDeleteCO");
                myButton.OnClientClick = "javascript:Respuesta = confirm('"
                    + Resources.SupplyTrack.DeleteCurrentRegister
                    + "');if(!Respuesta) return false;";
                LinkButton myLink = (LinkButton)row.FindControl("lkbSelectCO");

                CheckBox cbActive = (CheckBox)row.FindControl("cbActiveCO") as CheckBox;

                CargoOrderNumberPattern cargoOrderNumberPattern = row.DataItem as CargoOrderNumberPattern;
                if (cargoOrderNumberPattern.Active)
                    cbActive.Checked = true;

            }
        }
        /// <summary>
        /// The office id comes from the hidden field txtIdOfficeLocationCO and is applied only when
        /// positive; sequence length is applied only when above 0. Parse errors raise
        /// FormatException, which this catch does not handle, since it only takes
        /// SupplyTrackValidationException.
        /// </summary>
        protected void btnApplyCO_OnClick(object sender, EventArgs e)
        {
            try
            {
                CargoOrderNumberPattern cargoOrderNumberPattern = new CargoOrderNumberPattern();
                CargoOrderNumberPatternBLL cargoOrderNumberPatternBLL = new CargoOrderNumberPatternBLL(getLoginInfo());
                if (int.Parse(txtIdOfficeLocationCO.Value) > 0) cargoOrderNumberPattern.IdOfficeLocation = int.Parse(txtIdOfficeLocationCO.Value);
                cargoOrderNumberPattern.OperationType = char.Parse(rblOperationTypeCO.SelectedValue);
                if (int.Parse(txtSequenceLengthCO.Text) > 0) cargoOrderNumberPattern.SequenceLength = int.Parse(txtSequenceLengthCO.Text);
                if (!String.IsNullOrEmpty(txtPrefixCO.Text)) cargoOrderNumberPattern.Prefix = txtPrefixCO.Text;
                if (!String.IsNullOrEmpty(txtInitialValueCO.Text)) cargoOrderNumberPattern.InitialValue = int.Parse(txtInitialValueCO.Text);
                cargoOrderNumberPattern.Active = chkActiveCO.Checked;
                // With a nullable int, null <= 0 is false, so the HasValue test is what sends a
                // missing id to Insert; a returned 0 or less also inserts.
                int? IdCargoOrderNumberPattern = cargoOrderNumberPatternBLL.SelectIdCargoOrderNumberPattern(cargoOrderNumberPattern);
                if (IdCargoOrderNumberPattern <= 0 || !IdCargoOrderNumberPattern.HasValue)
                    cargoOrderNumberPatternBLL.Insert(cargoOrderNumberPattern);
                else
                {
                    cargoOrderNumberPattern.IdCargoOrderNumberPattern = IdCargoOrderNumberPattern.Value;
                    cargoOrderNumberPatternBLL.Update(cargoOrderNumberPattern);
                }
                // The grid is rebound before the form is cleared, so the saved values appear right
                // away.
                LoadGridCargoOrder();
                CleanFieldsCargoOrder();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorCO.Text = ex.Message;
            }
        }

        /// <summary>
        /// A null list leaves the grid with its previous rows, which view state restores.
        /// </summary>
        private void LoadGridCargoOrder()
        {
            CargoOrderNumberPatternBLL CargoOrderNumberPatternBLL = new CargoOrderNumberPatternBLL(getLoginInfo());
            IList<CargoOrderNumberPattern> lstCargoOrder = new List<CargoOrderNumberPattern>();
            lstCargoOrder = CargoOrderNumberPatternBLL.SelectAllCargoOrderNumberPattern();
            if (lstCargoOrder != null)
            {
                grdCargoOrder.DataSource = lstCargoOrder;
                grdCargoOrder.DataBind();
            }
        }

        /// <summary>
        /// CommandArgument is parsed as the pattern id before the command is checked. SelectCO
        /// fills the form and looks up the office number for display. DeleteCO deletes physically,
        /// then rebinds and clears.
        /// </summary>
        protected void grdCargoOrder_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            int intIdCargoOrderNumberPattern = int.Parse(e.CommandArgument.ToString().Trim());
            LoginInfo LogInfo = getLoginInfo();
            CargoOrderNumberPattern CargoOrderNumberPattern = new CargoOrderNumberPattern();
            CargoOrderNumberPatternBLL CargoOrderNumberPatternBLL = new CargoOrderNumberPatternBLL(LogInfo);
            switch (e.CommandName)
            {
                case "SelectCO":
                    CargoOrderNumberPattern = CargoOrderNumberPatternBLL.SelectCargoOrderNumberPatternById(intIdCargoOrderNumberPattern);
                    UbicacionBLL officeBLL = new UbicacionBLL(LogInfo);
                    Ubicacion office = new Ubicacion();
                    txtIdOfficeLocationCO.Value = CargoOrderNumberPattern.IdOfficeLocation.ToString();
                    office.IdUbicacion = CargoOrderNumberPattern.IdOfficeLocation;
                    txtOfficeLocationCO.Text = officeBLL.SelectLocationById(office).NumeroUbicacion;
                    rblOperationTypeCO.SelectedValue = CargoOrderNumberPattern.OperationType.ToString();
                    txtSequenceLengthCO.Text = CargoOrderNumberPattern.SequenceLength.ToString();
                    txtPrefixCO.Text = CargoOrderNumberPattern.Prefix;
                    txtInitialValueCO.Text = CargoOrderNumberPattern.InitialValue.ToString();
                    chkActiveCO.Checked = CargoOrderNumberPattern.Active;
                    break;
                case "DeleteCO":
                    CargoOrderNumberPatternBLL.PhysicalDelete(intIdCargoOrderNumberPattern);
                    LoadGridCargoOrder();
                    CleanFieldsCargoOrder();
                    break;
            }
        }

        /// <summary>
        /// Resets the operation type to the first radio item and empties the hidden office id, so
        /// the next Apply needs an office to be chosen again.
        /// </summary>
        private void CleanFieldsCargoOrder()
        {
            txtOfficeLocationCO.Text = string.Empty;
            rblOperationTypeCO.Items[0].Selected = true;
            txtSequenceLengthCO.Text = String.Empty;
            txtPrefixCO.Text = String.Empty;
            chkActiveCO.Checked = true;
            lblErrorCO.Text = String.Empty;
            txtIdOfficeLocationCO.Value = String.Empty;
            txtInitialValueCO.Text = String.Empty;
        }

        /// <summary>
        /// Only sets the page and rebinds; no panel script is registered for cargo orders.
        /// </summary>
        protected void grdCargoOrder_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdCargoOrder.PageIndex = e.NewPageIndex;
            LoadGridCargoOrder();
        }
        #endregion

        #region Trafico
        /// <summary>
        /// Same row setup as the other grids for traffic patterns: delete confirm, plus the Active
        /// checkbox from the bound item.
        /// </summary>
        protected void grdTrafico_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                Button myButton = (Button)row.FindControl("lkbDeleteTrafico");
                myButton.OnClientClick = "javascript:Respuesta = confirm('"
                    + Resources.SupplyTrack.DeleteCurrentRegister
                    + "');if(!Respuesta) return false;";
                LinkButton myLink = (LinkButton)row.FindControl("lkbSelectTrafico");

                CheckBox cbActive = (CheckBox)row.FindControl("cbActiveTrafico") as CheckBox;

                TraficoNumberPattern traficoNumberPattern = row.DataItem as TraficoNumberPattern;
                if (traficoNumberPattern.Active)
                    cbActive.Checked = true;
            }
        }
        /// <summary>
        /// Saves only when CheckUserLocationAdmin returns 1 for the login and the office in
        /// hdnIdOfficeTrafico; any other value shows TrafficInvoiceAdminError. An empty or
        /// non-numeric hidden value throws FormatException, which this catch does not handle.
        /// </summary>
        protected void btnApplyTrafico_OnClick(object sender, EventArgs e)
        {
            try
            {
                LoginInfo LogInfo = getLoginInfo();
                clsUbicacion loc = new clsUbicacion();
                string conn = ApplicationSettings.ConnectionString;
                TraficoNumberPattern traficoNumberPattern = new TraficoNumberPattern();
                TraficoNumberPatternBLL traficoNumberPatternBLL = new TraficoNumberPatternBLL(getLoginInfo());
                int IdOffice = int.Parse(hdnIdOfficeTrafico.Value);
                int ifIsAdminLocation = loc.CheckUserLocationAdmin(conn, LogInfo.Login, IdOffice);
                if (ifIsAdminLocation == 1)
                {
                    // Prefix length plus sequence length may not exceed 21: prefix "ABC" (3) with
                    // length 18 gives 21 and is saved, while length 19 gives 22 and shows
                    // BigTrackingNumber.
                    if ((txtPrefixTrafico.Text.Length + int.Parse(txtSecuenceTrafico.Text)) <= 21)
                    {
                        lblErrorApplyTrafico.Text = string.Empty;
                        if (int.Parse(hdnIdOfficeTrafico.Value) > 0) traficoNumberPattern.IdOfficeTrafico = int.Parse(hdnIdOfficeTrafico.Value);
                        if (!string.IsNullOrEmpty(rblOperationTypeTrafico.SelectedValue)) traficoNumberPattern.OperationType = Convert.ToChar(rblOperationTypeTrafico.SelectedValue);
                        if (int.Parse(txtSecuenceTrafico.Text) > 0) traficoNumberPattern.SequenceLength = int.Parse(txtSecuenceTrafico.Text);
                        if (!String.IsNullOrEmpty(txtPrefixTrafico.Text)) traficoNumberPattern.Prefix = txtPrefixTrafico.Text;
                        if (!string.IsNullOrEmpty(txtInitialValueTrafico.Text)) traficoNumberPattern.InitialValue = int.Parse(txtInitialValueTrafico.Text);                        
                        traficoNumberPattern.Active = chkActiveTrafico.Checked;
                        // Same insert-or-update rule as cargo orders: a null or non-positive
                        // looked-up id inserts, and a positive id updates that record.
                        int? IdTraficoNumberPattern = traficoNumberPatternBLL.SelectIdTraficoNumberPattern(traficoNumberPattern);
                        if (IdTraficoNumberPattern <= 0 || !IdTraficoNumberPattern.HasValue)
                            traficoNumberPatternBLL.Insert(traficoNumberPattern);
                        else
                        {
                            traficoNumberPattern.IdTraficoNumberPattern = IdTraficoNumberPattern.Value;
                            traficoNumberPatternBLL.Update(traficoNumberPattern);
                        }
                    }
                    else
                    {
                        lblErrorApplyTrafico.Text = Resources.Errors.BigTrackingNumber;
                    }
                }
                else
                {
                    lblErrorApplyTrafico.Text = Resources.Errors.TrafficInvoiceAdminError;
                }
                // These steps run after every outcome, including both error branches.
                // CleanFieldsTrafico clears lblErrorTrafico but not lblErrorApplyTrafico, so the
                // admin or length message stays visible.
                LoadGridTrafico();
                CleanFieldsTrafico();
                HideSection(6);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorTrafico.Text = ex.Message;
            }
        }

        /// <summary>
        /// A null list from the BLL leaves the grid with its previous rows.
        /// </summary>
        private void LoadGridTrafico()
        {
            TraficoNumberPatternBLL TraficoNumberPatternBLL = new TraficoNumberPatternBLL(getLoginInfo());
            IList<TraficoNumberPattern> lstCargoOrder = new List<TraficoNumberPattern>();
            lstCargoOrder = TraficoNumberPatternBLL.SelectAllTraficoNumberPattern();
            if (lstCargoOrder != null)
            {
                grdTrafico.DataSource = lstCargoOrder;
                grdTrafico.DataBind();
            }
        }

        /// <summary>
        /// Unlike cargo orders, the office name comes straight from the pattern's OfficeTrafico,
        /// with no location lookup. HideSection(6) runs after both commands so the traffic panel
        /// stays open.
        /// </summary>
        protected void grdTrafico_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            int intIdTraficoNumberPattern = int.Parse(e.CommandArgument.ToString().Trim());
            LoginInfo LogInfo = getLoginInfo();
            TraficoNumberPattern TraficoNumberPattern = new TraficoNumberPattern();
            TraficoNumberPatternBLL TraficoNumberPatternBLL = new TraficoNumberPatternBLL(LogInfo);
            switch (e.CommandName)
            {
                case "SelectTrafico":
                    lblErrorApplyTrafico.Text = string.Empty;
                    TraficoNumberPattern = TraficoNumberPatternBLL.SelectTraficoNumberPatternById(intIdTraficoNumberPattern);
                    UbicacionBLL officeBLL = new UbicacionBLL(LogInfo);
                    Ubicacion office = new Ubicacion();
                    hdnIdOfficeTrafico.Value = TraficoNumberPattern.IdOfficeTrafico.ToString();
                    txtOfficeTrafico.Text = TraficoNumberPattern.OfficeTrafico;
                    rblOperationTypeTrafico.SelectedValue = TraficoNumberPattern.OperationType.ToString();
                    txtSecuenceTrafico.Text = TraficoNumberPattern.SequenceLength.ToString();
                    txtPrefixTrafico.Text = TraficoNumberPattern.Prefix;
                    txtInitialValueTrafico.Text = TraficoNumberPattern.InitialValue.ToString();
                    chkActiveTrafico.Checked = TraficoNumberPattern.Active;
                    break;
                case "DeleteTrafico":
                    TraficoNumberPatternBLL.PhysicalDelete(intIdTraficoNumberPattern);
                    LoadGridTrafico();
                    CleanFieldsTrafico();
                    break;
            }
            HideSection(6);
        }

        /// <summary>
        /// Resets the operation type to "I" and empties the hidden office id, so btnApplyTrafico
        /// needs a newly chosen office.
        /// </summary>
        private void CleanFieldsTrafico()
        {
            hdnIdOfficeTrafico.Value = string.Empty;
            txtOfficeTrafico.Text = string.Empty;
            rblOperationTypeTrafico.SelectedValue = "I";
            txtSecuenceTrafico.Text = String.Empty;
            txtPrefixTrafico.Text = String.Empty;
            chkActiveTrafico.Checked = true;
            lblErrorTrafico.Text = String.Empty;
            txtInitialValueTrafico.Text = String.Empty;
        }

        /// <summary>
        /// Sets the page, rebinds, then re-opens the traffic panel, which the postback would
        /// otherwise leave closed.
        /// </summary>
        protected void grdTrafico_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdTrafico.PageIndex = e.NewPageIndex;
            LoadGridTrafico();
            HideSection(6);
        }
        #endregion
        #endregion
    }
}
