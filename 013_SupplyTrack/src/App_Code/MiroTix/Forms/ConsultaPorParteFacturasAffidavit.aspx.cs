/*
 * Backs a popup page that lists parts that can be added to an origin affidavit and saves the ones
 * the user ticks. Page_Load applies the session culture, checks roles, picks the counterpart
 * company from the query string and binds grdParte. Its ItemDataBound handler fills each row's
 * descriptions and stamps the row index on that row's add-country button.
 * btnAddOtherCountry_OnCommand uses that index to rebind one row's nested country grid while
 * keeping the typed percentages. btnAgregar_Click checks that each ticked row's percentages sum to
 * 100, writes the detail and country rows, and tells the opener window to reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Threading;
using System.Globalization;

namespace MiroTix.Forms
{
    public class ConsultaPorParteFacturasAffidavit : SupplyTrackPage
    {
        protected Table Table1;
        protected System.Resources.ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected HtmlInputButton btnClose;
        /// <summary>
        /// Columns 0 and 1 hold the part id and destination HTS id that btnAgregar_Click parses
        /// from Cells[0] and Cells[1]; the headers of columns 2 to 9 are set from resources on
        /// first load.
        /// </summary>
        protected DataGrid grdParte;
        protected ValidationSummary ValidationSummary1;
        protected CustomValidator cust;
        protected Label lblMessage;
        protected Button btnAgregar;
       
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Thread culture does not carry over between requests, so it is set again from the
                // session on every request, postbacks included; a missing session value makes
                // CultureInfo throw, and only SupplyTrackValidationException is caught below.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)(Session["culture"]));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)(Session["culture"]));
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // On postback the grid is rebuilt from view state, so rebinding here would wipe
                // the user's ticks and typed values; this block therefore runs only on first load.
                if (!IsPostBack)
                {
                    // Runs before any query so a user without role 837 is redirected first;
                    // Response.Redirect with one argument ends the request.
                    Restricciones();
                     grdParte.Columns[2].HeaderText = Resources.SupplyTrack.CompanyPartNumber;                    
                     grdParte.Columns[3].HeaderText = Resources.SupplyTrack.SupplierPartNumber;
                     grdParte.Columns[4].HeaderText = Resources.SupplyTrack.Description;
                     grdParte.Columns[5].HeaderText = Resources.SupplyTrack.HTSDestiny;
                     grdParte.Columns[6].HeaderText = Resources.SupplyTrack.HTSOrigin;
                     grdParte.Columns[7].HeaderText = Resources.SupplyTrack.OriginCountry;
                     grdParte.Columns[8].HeaderText = Resources.SupplyTrack.OtherOriginCountry;
                     grdParte.Columns[9].HeaderText = Resources.SupplyTrack.Add;
                     btnAgregar.Text = LocRM.GetString("Agregar");
                    bool flagImporter;
                    string myConnection;
                    // The counterpart is the side that is not the logged-in company: session
                    // company 10 with IdExportador=10 and IdImportador=25 gives 25, while any
                    // other IdExportador value is used as it stands.
                    if (Session["IdCompania"].ToString() == Request.QueryString["IdExportador"])
                    {
                        flagImporter = false;
                        myConnection = Request.QueryString["IdImportador"];
                    }
                    else
                    {
                        flagImporter = true;
                        myConnection = Request.QueryString["IdExportador"];
                    }
                    bool vigencia = Request.QueryString["Vigencia"] == "1"? true:false;

                    string cnnStr = ApplicationSettings.ConnectionString;                    
                    string parte = string.Empty;
                    string factura = string.Empty;
                    int IdAffidavit = Int32.MinValue;
                    if (Request.QueryString["Parte"] != null) parte = Request.QueryString["Parte"];
                    if (Request.QueryString["Factura"] != null) factura = Request.QueryString["Factura"];
                    // Int32.Parse throws when IdAffidavit is missing or not numeric, and that
                    // exception escapes the catch below.
                    IdAffidavit = Int32.Parse(Request.QueryString["IdAffidavit"]);

                    LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
                    ParteBLL myParteBLL = new ParteBLL(lInfo) ;                    
                    ParteModeloFinder myFinder = new ParteModeloFinder();
                    IList<Parte> lstPartes = new List<Parte>();
                    // The finder narrows the parts to the logged-in company, the counterpart
                    // chosen above, the session culture and the affidavit being edited.
                    myFinder.IdCompania = Int32.Parse(Session["IdCompania"].ToString());
                    myFinder.IdProveedor = Int32.Parse(myConnection.ToString());
                    myFinder.Culture = Session["culture"].ToString();
                    myFinder.IdAffidavitOrigin = IdAffidavit;
                    lstPartes = myParteBLL.SelectPartsForAffidavit(myFinder);
                    grdParte.DataSource = lstPartes;
                    grdParte.DataBind();
                    lblMessage.Visible = false;                    
                }
               
            }
            catch (SupplyTrackValidationException excep)
            {
                // BLL validation failures are shown through the custom validator rather than
                // rethrown; if one comes from the query, the grid is left unbound.
                cust.ErrorMessage = excep.Message;
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Works in two passes so that nothing is saved unless every ticked row passes: the first
        /// pass checks validators and percentage totals, and the second does the inserts.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {

            bool checkedParte = false;
            string myConnection = string.Empty;
            int IdAffidavit = Int32.Parse(Request.QueryString["IdAffidavit"]);
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            AffidavitOriginBLL affidavitOriginBLL = new AffidavitOriginBLL(lInfo) ;
            AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
            int IdAffidavitOriginLog = Int32.MinValue;
            AffidavitOriginFinder FinderAffOrigin = new AffidavitOriginFinder();
            AffidavitOriginDetailBLL affidavitOriginDetailBLL = new AffidavitOriginDetailBLL(lInfo);
            AffidavitOriginDetail affidavitOriginDetail = new AffidavitOriginDetail();
            OriginXAffidavitDetailBLL originXAffidavitDetailBLL = new OriginXAffidavitDetailBLL(lInfo);


            decimal TotalPercentage = 0;
            decimal TempPercentage = 0;

            foreach (DataGridItem d in grdParte.Items)
            {
                RequiredFieldValidator reqTxtHTSOrigin = (RequiredFieldValidator)d.FindControl("reqHtsOrigin");
                RequiredFieldValidator reqTxtParte = (RequiredFieldValidator)d.FindControl("reqTxtDescParte");
                RequiredFieldValidator reqTxtParteEngles = (RequiredFieldValidator)d.FindControl("reqTxtDescParteIngles");
                checkedParte = ((CheckBox)d.FindControl("chkAgregar")).Checked;
                // Validators are enabled only on ticked rows, so Page.Validate judges just the
                // selected parts, and unticked rows may leave their HTS and descriptions blank.
                reqTxtHTSOrigin.Enabled = checkedParte;
                reqTxtParte.Enabled = checkedParte;
                reqTxtParteEngles.Enabled = checkedParte;
                if (checkedParte)
                {
                    // The total restarts for each ticked row because each part must split its own
                    // origin to 100: primary 60 plus other countries 25 and 15 passes, while 60
                    // plus 30 shows the message.
                    TotalPercentage = 0;
                    TextBox txtAssignedPercentagePC = (TextBox)d.FindControl("txtAssignedPercentagePC");
                    if (decimal.TryParse(txtAssignedPercentagePC.Text, out TempPercentage))
                    {
                        TotalPercentage = TempPercentage;
                    }
                    else
                    {
                        // A non-numeric primary percentage aborts only if some validator fails;
                        // otherwise it adds 0, and the exact-100 check still catches the
                        // shortfall.
                        Page.Validate();
                        if (!Page.IsValid) return;
                    }

                    GridView grdDynamicCheckBoxList = (GridView)d.FindControl("grdDynamicCheckBoxList");
                    // Every row of the nested grid is summed, whether or not its
                    // chkSelectedCountry box is ticked.
                    foreach (GridViewRow _row in grdDynamicCheckBoxList.Rows)
                    {
                        TextBox txtAssignedPercentage = (TextBox)_row.FindControl("txtAssignedPercentageOC");

                        if (decimal.TryParse(txtAssignedPercentage.Text, out TempPercentage))
                        {
                            TotalPercentage += TempPercentage;
                        }
                        else
                        {
                            Page.Validate();
                            if (!Page.IsValid) return;
                        }
                    }

                    // The comparison is exact on decimals, so three rows of 33.33 (99.99) fail;
                    // the return leaves every part unsaved, including rows already checked.
                    if (TotalPercentage != 100)
                    {
                        lblMessage.Visible = true;
                        lblMessage.Text = Resources.Errors.SumOfAssignedPercentageMustBe100;
                        return;
                    }
                }
            }

            // The loop calls Page.Validate only after a parse failure, so the enabled
            // required-field validators are run here before anything is written.
            Page.Validate();
            if (!Page.IsValid) return;

            foreach (DataGridItem item in grdParte.Items)
            {
                if (((CheckBox)item.FindControl("chkAgregar")).Checked)
                {
                    //Validar si tiene firma
                    affidavitOrigin = affidavitOriginBLL.Select(IdAffidavit);
                    // A signed affidavit is archived before it changes: the header is copied to a
                    // log row, that log id ties the copied details and the history pointers to the
                    // archive, and only then is the signature set to an empty string. The
                    // affidavit is reloaded for each ticked row.
                    if(affidavitOrigin.LoginSignature != null)
                    {
                        IdAffidavitOriginLog = affidavitOriginBLL.InsertAffidavitOriginBackup(affidavitOrigin);                        
                        FinderAffOrigin = new AffidavitOriginFinder();
                        FinderAffOrigin.IdAffidavitOrigin = IdAffidavit;
                        FinderAffOrigin.IdAffidavitOriginLog = IdAffidavitOriginLog;
                        affidavitOriginBLL.InsertAffidavitOriginDetailsBackup(FinderAffOrigin);
                        FinderAffOrigin = new AffidavitOriginFinder();
                        // Here IdAffidavitOrigin carries the log id and IdAffidavitOriginNew the
                        // live affidavit id, which is the reverse of the finder used just above.
                        FinderAffOrigin.IdAffidavitOriginNew = IdAffidavit;
                        FinderAffOrigin.IdAffidavitOrigin = IdAffidavitOriginLog;
                        affidavitOriginBLL.UpdatePtrsHistoryAffidavit(FinderAffOrigin);
                        affidavitOrigin = new AffidavitOrigin();
                        affidavitOrigin.IdAffidavitOrigin = IdAffidavit;
                        affidavitOrigin.LoginSignature = string.Empty;
                        affidavitOriginBLL.UpdateAffidavitOriginSignature(affidavitOrigin);
                    }

                    myConnection = string.Empty;
                    int IdParte = Int32.Parse(item.Cells[0].Text);
                    int IdHTSDestino = Int32.Parse(item.Cells[1].Text);
                    int IdAffidavitOriginDetail = Int32.MinValue;
                    DropDownList cboPaisOrigen = (DropDownList)item.FindControl("cboPaisOrigen");
                    affidavitOriginDetail = new AffidavitOriginDetail();
                    affidavitOriginDetail.IdAffidavitOrigin = Int32.Parse(Request.QueryString["IdAffidavit"]);
                    affidavitOriginDetail.IdPart = IdParte;
                    affidavitOriginDetail.PartDescription = ((TextBox)item.FindControl("txtDescParte")).Text;
                    affidavitOriginDetail.PartDescriptionEng = ((TextBox)item.FindControl("txtDescParteIngles")).Text;
                    affidavitOriginDetail.IdHTSDestiny = IdHTSDestino;
                    affidavitOriginDetail.HTSOrigin = ((TextBox)item.FindControl("txtHtsOrigin")).Text;
                    // Insert returns the new detail id, which links the primary-country row and
                    // each other-country row written below.
                    IdAffidavitOriginDetail = affidavitOriginDetailBLL.Insert(affidavitOriginDetail);
                    affidavitOriginDetail = new AffidavitOriginDetail();
                    affidavitOriginDetail.StrIdCountryOrigin = cboPaisOrigen.SelectedValue.ToString();
                    // If the primary percentage does not parse but the page is valid, Percentage
                    // keeps the default of a new AffidavitOriginDetail and the primary row is
                    // still inserted.
                    if(!decimal.TryParse(((TextBox)item.FindControl("txtAssignedPercentagePC")).Text, out TempPercentage))
                    {
                        Page.Validate();
                        if (!Page.IsValid) return;
                    }else affidavitOriginDetail.Percentage = TempPercentage;
                    
                    affidavitOriginDetail.FlagPrimaryCountry = true;                                                                                      
                    affidavitOriginDetail.IdAffidavitOriginDetail = IdAffidavitOriginDetail;                    
                    affidavitOriginDetailBLL.InsertOriginXAffidavitOriginDetail(affidavitOriginDetail);
                    affidavitOriginDetail = new AffidavitOriginDetail();

                    GridView grdDynamicNoPrimaryCountry = (GridView)item.FindControl("grdDynamicCheckBoxList");
                    if (grdDynamicNoPrimaryCountry.Rows.Count > 0)
                    {
                        foreach (GridViewRow _row in grdDynamicNoPrimaryCountry.Rows)
                        {
                            // Only ticked other-country rows are saved, each with Primary false;
                            // decimal.Parse throws if a row's percentage text is not a number.
                            if (((CheckBox)_row.FindControl("chkSelectedCountry")).Checked)
                            {
                                OriginXAffidavitDetail entity = new OriginXAffidavitDetail();
                                entity.IdAffidavitOriginDetail = IdAffidavitOriginDetail;
                                entity.IdCountryOrigin = int.Parse(((HiddenField)_row.FindControl("hdnIdCountry")).Value);
                                entity.Primary = false;
                                entity.Percentage = decimal.Parse(((TextBox)_row.FindControl("txtAssignedPercentageOC")).Text);
                                originXAffidavitDetailBLL.Insert(entity);
                            }
                        }
                    }
                 }
             }
             // Asks the opener to post back with event target CargarDetalleAffidavit and the
             // affidavit id as argument, then closes the popup; any early return above keeps the
             // popup open.
             string postBackFunc = "<script>javascript: window.opener.__doPostBack('CargarDetalleAffidavit','" + Request.QueryString["IdAffidavit"] + "');window.close();</script>";
             ClientScript.RegisterStartupScript(this.GetType(), "reloadAffidavit", postBackFunc);
        }

        /// <summary>
        /// Header, footer and separator items are skipped because they carry no data item. The
        /// row's ItemIndex becomes the add-country button's CommandArgument, which is how
        /// btnAddOtherCountry_OnCommand finds the same row in grdParte.Items.
        /// </summary>
        private void grdParte_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    Parte reg = e.Item.DataItem as Parte;

                    string descParte = string.Empty;
                    string descParteIngles = string.Empty;
                        descParte = reg.DescParte;                          
                        descParteIngles = reg.DescParteIngles;                          

                    ((TextBox)e.Item.FindControl("txtDescParte")).Text = descParte;
                    ((TextBox)e.Item.FindControl("txtDescParteIngles")).Text = descParteIngles;                                                            
                    ((Button)e.Item.FindControl("btnAddOtherCountry")).CommandArgument = e.Item.ItemIndex.ToString();
                }
            }
            catch (SupplyTrackValidationException excep)
            {
                cust.ErrorMessage = excep.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Rebinds one row's nested grid with the chosen country first and the countries already
        /// listed after it. Typed percentages are read before DataBind because binding recreates
        /// the rows and their text boxes.
        /// </summary>
        protected void btnAddOtherCountry_OnCommand(object sender, CommandEventArgs e)
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            int itemIndex = Int32.MinValue;
            string idOtherCountry = string.Empty;
            string otherCountry = string.Empty;
           if (Int32.TryParse(e.CommandArgument.ToString(), out itemIndex))
            {
                idOtherCountry = ((DropDownList)grdParte.Items[itemIndex].FindControl("cboOtrosPaises")).SelectedValue;
                otherCountry = ((DropDownList)grdParte.Items[itemIndex].FindControl("cboOtrosPaises")).SelectedItem.ToString();
                CatalogoBLL catalogoBLL = new CatalogoBLL(lInfo);
                Catalogo catalogo = new Catalogo();
                IList<Catalogo> lstCatalogo = new List<Catalogo>();
                // The new country goes first, so after binding it sits in row 0 and each earlier
                // row moves down one.
                lstCatalogo.Add(catalogoBLL.Select(Int32.Parse(idOtherCountry)));
                GridView grdDynamic = (GridView)grdParte.Items[itemIndex].FindControl("grdDynamicCheckBoxList");
                string[] AssignedPercentageArray = null;
                if (grdDynamic.Rows.Count > 0)
                {
                    AssignedPercentageArray = new string[grdDynamic.Rows.Count];
                    for (int i = 0; i < grdDynamic.Rows.Count; i++)
                    {
                        AssignedPercentageArray[i] = ((TextBox)grdDynamic.Rows[i].FindControl("txtAssignedPercentageOC")).Text;
                    }
                    foreach(GridViewRow i in grdDynamic.Rows)
                    {
                        lstCatalogo.Add(catalogoBLL.Select(Int32.Parse(((HiddenField)i.FindControl("hdnIdCountry")).Value)));
                    }
                }
                grdDynamic.GridLines = GridLines.None;
                grdDynamic.DataSource = lstCatalogo;
                grdDynamic.DataBind();
                string assignedPercentagePC = ((TextBox)grdParte.Items[itemIndex].FindControl("txtAssignedPercentagePC")).Text;
                // With an empty primary percentage nothing is restored, so the earlier rows come
                // back blank; decimal.Parse throws on non-numeric primary or saved text.
                if (assignedPercentagePC != string.Empty)
                {
                    decimal assignedPercentagePCDecimal = decimal.Parse(assignedPercentagePC);
                    if (AssignedPercentageArray != null)
                    {
                        for (int i = 0; i < AssignedPercentageArray.Length; i++)
                        {
                            assignedPercentagePCDecimal += decimal.Parse(AssignedPercentageArray[i].ToString());
                            // The index i+1 skips the new row 0, so each saved value goes back
                            // beside its own country.
                            TextBox txtAssignedPercentage = (TextBox)grdDynamic.Rows[i+1].FindControl("txtAssignedPercentageOC");
                            txtAssignedPercentage.Text = AssignedPercentageArray[i].ToString();
                        }
                    }
                    // The remainder goes to the new country: primary 60 plus existing 25 gives 85,
                    // so row 0 gets 15; at 100 or more it stays empty.
                    if (assignedPercentagePCDecimal < 100)
                    {
                        TextBox txtAssignedPercentage = (TextBox)grdDynamic.Rows[0].FindControl("txtAssignedPercentageOC");
                        txtAssignedPercentage.Text = Convert.ToString(100 - assignedPercentagePCDecimal);
                    }
                }
            }
        }
        public IList<Catalogo> getLstPaises()
        {
            CatalogoFinder finder = new CatalogoFinder();
            CatalogoBLL catalogoBLL = new CatalogoBLL(getLoginInfo());
            finder.DominioDescripcion = "Paises";
            return catalogoBLL.Select(finder);
        }
         /// <summary>
         /// Reads the login info from Session["objLoginInfo"]; without role 837 the user is sent to
         /// noacceso.aspx with OcultarMenu=1, and without role 846 the page still loads but the add
         /// button is disabled.
         /// </summary>
         private void Restricciones()
        {
            SecurityBLL securityBLL = new SecurityBLL((LoginInfo)(Session["objLoginInfo"]));
            if (!securityBLL.IsInRole("837")) Response.Redirect("noacceso.aspx?OcultarMenu=1");
            if (!securityBLL.IsInRole("846")) btnAgregar.Enabled = false;
        }

        /// <summary>
        /// Attaches the ItemDataBound handler before Page_Load binds the grid; without it the
        /// description boxes and button arguments would stay empty.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            grdParte.ItemDataBound += new DataGridItemEventHandler(grdParte_ItemDataBound);
        }
    }
}
