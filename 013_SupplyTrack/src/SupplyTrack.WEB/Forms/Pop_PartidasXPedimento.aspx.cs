/*
 * Shows the line items of one prepedimento in a DataGrid popup and lets the user edit, delete or
 * add them. Page_Load sets the culture and the localized headers, then DesplegarPartidas loads the
 * rows and totals and binds them. Binding fires grdPartidas_ItemDataBound, which formats each row
 * through FormatDataGridItemPartidas and locks the buttons for closed pedimentos or those whose
 * CreatedBy is "S" or "G". The Edit, Cancel, Update, Delete and ItemCommand handlers save through
 * the BLL classes, then rebind or redirect. IdPrepedimento is read from the query string before
 * ViewState, and catalog tables and Pedimento objects are cached in instance fields that live for
 * one request.
 */
using System;
using System.Data;
using Brimelor;
using System.Web.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using SupplyTrack.WEB;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;
using SupplyTrack.Render;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Brimelor.Shared;
using SupplyTrack.Objects.Others;
using System.Collections.Generic;
using System.Text;
using System.Web.Services;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.WEB.Forms
{

    public partial class Pop_PartidasXPedimento : SupplyTrackPage
    {

        /// <summary>
        /// The query string takes priority over ViewState, so a value in the URL wins on every
        /// request. When neither source has a value the result is -1, and callers test for &gt; 0
        /// or &gt; -1. A non-numeric query value makes int.Parse throw FormatException.
        /// </summary>
        public int IdPrepedimento
        {
            get
            {
                // Only presence is tested here, so an empty IdPrepedimento parameter reaches
                // int.Parse and throws instead of falling back to ViewState.
                if (Request.QueryString["IdPrepedimento"] != null)
                {
                    return int.Parse(Request.QueryString["IdPrepedimento"]);
                }
                else if (this.ViewState["IdPrepedimento"] != null && this.ViewState["IdPrepedimento"].ToString().Trim() != string.Empty)
                {
                    // The ViewState fallback is used only when the stored text is not blank after
                    // trimming; otherwise the getter returns -1.
                    return int.Parse(this.ViewState["IdPrepedimento"].ToString());
                }
                // -1 is the "no prepedimento" sentinel. DesplegarPartidas still passes it to
                // Select, while Page_Load and FormatDataGridItemPartidas skip their extra checks
                // for it.
                return -1;
            }
        }

        /// <summary>
        /// Same lookup order as IdPrepedimento: query string first, then ViewState, else -1. Here
        /// the ViewState branch does not reject blank text, so a stored empty string makes
        /// int.Parse throw. ConsultarMetodoValoracion uses this value to filter its catalog.
        /// </summary>
        public int IdTipoOperacion
        {
            get
            {
                if (Request.QueryString["IdTipoOperacion"] != null)
                {
                    // The query value is trimmed before parsing, so " 2 " parses as 2.
                    return int.Parse(Request.QueryString["IdTipoOperacion"].Trim());
                }
                else if (this.ViewState["IdTipoOperacion"] != null)
                {
                    return int.Parse(this.ViewState["IdTipoOperacion"].ToString().Trim());
                }
                return -1;
            }
        }

        /// <summary>
        /// Assigned by Cultura on every Page_Load. It must be set before any grid binding, because
        /// FormatDataGridItemPartidas calls LocRM.GetString for the Si/No text of each row.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Backing field for the lazily created BLL below; it stays null until the property is
        /// first read in this request.
        /// </summary>
        private PedimentoBLL _objPedimentoBLL;

        /// <summary>
        /// Creates the PedimentoBLL with the current login info on the first read and reuses it
        /// afterwards. FormatDataGridItemPartidas reads it for each row that passes the reopen
        /// test. Several methods still build their own local PedimentoBLL instead.
        /// </summary>
        protected PedimentoBLL objPedimentoBLL
        {
            get
            {
                if (_objPedimentoBLL == null)
                {
                    _objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                }
                return _objPedimentoBLL;
            }
            set
            {
                _objPedimentoBLL = value;
            }
        }

        /// <summary>
        /// Runs before Init and adds the "hidden" CSS class to the master page's form. The master
        /// page must contain a control with ID form1 that is an HtmlForm; if it does not, the cast
        /// fails or a null reference is used.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // FindControl is called on the master page, not on this page, because the form element
            // lives in the master's markup.
            object objControl = this.Page.Master.FindControl("form1");
            HtmlForm form1 = (HtmlForm)objControl;
            form1.Attributes["class"] = "hidden";
        }

        /// <summary>
        /// Cultura runs on every request, postbacks included. The postback handlers rebind the
        /// grid, and that binding needs LocRM and the thread culture.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The thread culture set here also controls how Convert.ToDecimal in the update and
            // insert handlers reads decimal separators.
            Cultura();
            // Headers and the first binding happen only on the first GET. On postbacks each
            // command handler calls DesplegarPartidas itself when it needs fresh rows.
            if (!IsPostBack)
            {
                // The column indexes match the column order of grdPartidas in the markup.
                // Reordering the columns there means changing these indexes and the Cells indexes
                // used in FormatDataGridItemPartidas.
                grdPartidas.Columns[1].HeaderText = LocRM.GetString("Fraccion");
                grdPartidas.Columns[2].HeaderText = LocRM.GetString("Descripcion");
                // These two headers are fixed abbreviations and are not taken from resources, so
                // they read the same in every culture.
                grdPartidas.Columns[6].HeaderText = "P. V/C";
                grdPartidas.Columns[7].HeaderText = "P. O/D";
                grdPartidas.Columns[8].HeaderText = LocRM.GetString("CantUMC");
                grdPartidas.Columns[9].HeaderText = LocRM.GetString("UMC");
                grdPartidas.Columns[10].HeaderText = LocRM.GetString("CantUMT");
                grdPartidas.Columns[11].HeaderText = LocRM.GetString("UMT");
                grdPartidas.Columns[12].HeaderText = LocRM.GetString("PrecioUnitario");
                grdPartidas.Columns[13].HeaderText = LocRM.GetString("ValorComercial");
                grdPartidas.Columns[14].HeaderText = LocRM.GetString("ValorAduana");
                // Some headers come from the strongly typed Resources.SupplyTrack class and others
                // from LocRM, which uses the resource base name from the AppStrings setting.
                grdPartidas.Columns[15].HeaderText = Resources.SupplyTrack.USDValue;
                grdPartidas.Columns[16].HeaderText = Resources.SupplyTrack.ValueAdded;
                grdPartidas.Columns[18].HeaderText = LocRM.GetString("Tasa2");
                grdPartidas.Columns[22].HeaderText = LocRM.GetString("IVA");
                grdPartidas.Columns[25].HeaderText = LocRM.GetString("Otros");
                grdPartidas.Columns[27].HeaderText = Resources.SupplyTrack.Edit;
                grdPartidas.Columns[28].HeaderText = Resources.SupplyTrack.Delete;
                // Binds the rows; the modified warning below is computed afterwards and does not
                // depend on the binding.
                DesplegarPartidas();
                // The manual-edit check runs only for a positive id, so the label keeps its markup
                // default when no prepedimento is given.
                if (IdPrepedimento > 0)
                {
                    lblModifiedWarning.Visible = new PedimentoBLL(getLoginInfo()).WasManuallyEdited(IdPrepedimento);
                }
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Attaches grdPartidas_ItemDataBound before base.OnInit, so the handler is in place for
        /// every later DataBind in the page lifecycle.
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
            grdPartidas.ItemDataBound += new DataGridItemEventHandler(grdPartidas_ItemDataBound);
        }
        #endregion

        /// <summary>
        /// Requires Session["culture"]; if it is missing, ToString throws NullReferenceException.
        /// For "en", CurrentCulture becomes the specific culture "en-US", so number and date
        /// formatting use U.S. rules. CurrentUICulture keeps the raw value, "en", which drives
        /// resource lookup. Any other value, such as "es", is used unchanged for both.
        /// </summary>
        private void Cultura()
        {
            if (Session["culture"].ToString() == "en")
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString() + "-US");
            else
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
            // The UI culture decides which satellite resources LocRM and Resources.SupplyTrack
            // return.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
            // The base name comes from the AppStrings setting, and resources are loaded from the
            // executing web assembly. The ResourceManager is created again on every request.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Para almacenar temporalmente en memoria para en solo viaje a la bd
        /// </summary>
        DataTable ConsultarSectoresCache;

        /// <summary>
        /// Obtiene Lista de Sectores
        /// </summary>
        public DataTable ConsultarSectores()
        {

            //Solo se consultan de la base de datos un vez, despues se agrega All Items 
            //y se mantiene en memoria para usarlo en diferentes row del grid
            if (ConsultarSectoresCache == null)
            {

                //DESPLEGAR CATALOGOS
                int IdCompania = int.Parse(Session["IdCompania"].ToString());

                // Reads the first table of the catalog for entity 16 in the session's company and
                // culture. A "-1" row with the all-items text is appended, so it sorts last. Code
                // that reads combos treats "-1" as "nothing selected".
                DataTable dt3 = clsEntidad.ConsultarCatalogoXEntidad(ApplicationSettings.ConnectionString, IdCompania, 16, Session["culture"].ToString()).Tables[0];
                DataRow drow3 = dt3.NewRow();
                drow3["IdCatalogo"] = "-1";
                drow3["StringVar1"] = Resources.SupplyTrack.AllItemsCmb;
                dt3.Rows.Add(drow3);

                // The table is cached in the page field, so every grid row that binds a sector
                // combo reuses one database result for this request.
                ConsultarSectoresCache = dt3;

            }

            // Later calls in the same request return the cached table, the extra "-1" row
            // included, without querying again.
            return ConsultarSectoresCache;

        }

        /// <summary>
        /// Cache for ConsultarPaises. It is null at the start of each request because ASP.NET
        /// creates a new page object per request.
        /// </summary>
        DataTable ConsultarPaisesCache;

        /// <summary>
        /// Obtiene Lista de paises
        /// </summary>
        public DataTable ConsultarPaises()
        {


            //Solo se consultan de la base de datos un vez, despues se agrega All Items 
            //y se mantiene en memoria para usarlo en diferentes row del grid
            if (ConsultarPaisesCache == null)
            {


                // Calls catalog 1 with int.MinValue as the first filter argument and the session
                // culture. The added row puts the all-items text in StringVar2, so that column is
                // presumably the combo's display field.
                DataTable dt = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];
                DataRow drow = dt.NewRow();
                drow["IdCatalogo"] = "-1";
                drow["StringVar2"] = Resources.SupplyTrack.AllItemsCmb;
                dt.Rows.Add(drow);

                // The first caller in a request fills the cache, and every later country combo in
                // the grid binds to this same table.
                ConsultarPaisesCache = dt;
            }

            // Returns the cached table; callers share it and must not remove the "-1" row.
            return ConsultarPaisesCache;

        }

        /// <summary>
        /// Obtiene Lista de metodo valoracion
        /// </summary>
        public DataTable ConsultarMetodoValoracion()
        {
            //DESPLEGAR CATALOGOS
            DataTable dt4 = clsPrepedimento.ConsultarMetodoValoracion(ApplicationSettings.ConnectionString, IdTipoOperacion, getLoginInfo().Culture);
            // This catalog is not cached, so each call queries again with the current
            // IdTipoOperacion. The "-1" row is inserted at position 0, so it shows first and is
            // the default selection.
            DataRow drow4 = dt4.NewRow();
            drow4["IdMetodoValoracion"] = "-1";
            drow4["Nombre"] = Resources.SupplyTrack.AllItemsCmb;
            // InsertAt(…, 0), unlike Rows.Add in the sector and country methods, puts the sentinel
            // at the top of the list.
            dt4.Rows.InsertAt(drow4, 0);
            return dt4;

        }

        /// <summary>
        /// Obtiene Lista de codigo de pagos
        /// </summary>
        public DataTable ConsultarFormasPago()
        {
            // The company id is trimmed before parsing. This catalog is not cached, and its "-1"
            // row is appended last.
            string IdCompania = Session["IdCompania"].ToString();
            //DESPLEGAR CATALOGOS
            DataTable dt4 = clsPrepedimento.ConsultarCodigosXDominioCatalogo(ApplicationSettings.ConnectionString, 43, int.Parse(IdCompania.Trim()), "A").Tables[0];
            // Because the sentinel is appended last, the SelectedIndex = 0 fallback in
            // FormatDataGridItemPartidas picks the first real payment code, not the all-items row.
            DataRow drow4 = dt4.NewRow();
            drow4["IdCodigo"] = "-1";
            drow4["Codigo"] = Resources.SupplyTrack.AllItemsCmb;
            dt4.Rows.Add(drow4);
            return dt4;
        }

        /// <summary>
        /// Cache for ConsultarUnidadesMedida; it lives for the current page instance only.
        /// </summary>
        DataTable ConsultarUnidadesMedidaCache;

        /// <summary>
        /// Obtine Lista Unidad Medida
        /// </summary>
        public DataTable ConsultarUnidadesMedida()
        {

            //Solo se consultan de la base de datos un vez, despues se agrega All Items 
            //y se mantiene en memoria para usarlo en diferentes row del grid
            if (ConsultarUnidadesMedidaCache == null)
            {
                // Unit-of-measure choices depend on the pedimento's operation country, so the
                // pedimento is loaded once before the catalog query. If Select returns null, the
                // next line throws.
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                Pedimento _objPedimento = objPedimentoBLL.Select(IdPrepedimento);
                int iEntidadPais = _objPedimento.EntidadOperacionIdPais;

                DataTable dt11 = clsPrepedimento.ConsultarUnidadesMedida(ApplicationSettings.ConnectionString, iEntidadPais, "A", getLoginInfo().Culture);
                DataRow drow11 = dt11.NewRow();
                drow11["IdCatalogo"] = "-1";
                drow11["Nombre"] = Resources.SupplyTrack.AllItemsCmb;
                // The sentinel is inserted at index 0, and the table is cached for both the UMC
                // and UMT combos of every row.
                dt11.Rows.InsertAt(drow11, 0);

                ConsultarUnidadesMedidaCache = dt11;

            }
            return ConsultarUnidadesMedidaCache;

        }

        /// <summary>
        /// Holds one Pedimento per id so that binding many rows costs one Select, not one per row
        /// in ItemDataBound and FormatDataGridItemPartidas.
        /// </summary>
        private Dictionary<int, Pedimento> dicPedimentoCache;

        /// <summary>
        /// Creates the dictionary on first use. Whatever Select returns, null included, is stored,
        /// so a missing pedimento is not queried again in the same request.
        /// </summary>
        private Pedimento GetPedimentoCache(int IdPrepedimento)
        {
            if (dicPedimentoCache == null)
            {
                dicPedimentoCache = new Dictionary<int, Pedimento>();
            }

            // ContainsKey is checked before Add; calling Add with an existing key would throw
            // ArgumentException.
            if (!dicPedimentoCache.ContainsKey(IdPrepedimento))
            {
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                Pedimento _objPedimento = objPedimentoBLL.Select(IdPrepedimento);
                dicPedimentoCache.Add(IdPrepedimento, _objPedimento);
            }
            return dicPedimentoCache[IdPrepedimento];

        }

        /// <summary>
        /// Metodo que desplega informacion de partidas en el control de grid de partidas
        /// </summary>
        private void DesplegarPartidas()
        {
            // Loads the pedimento to get EntidadOperacionIdPais, which the summary query needs. If
            // Select returns null, reading that property throws.
            LoginInfo _objLoginInfo = getLoginInfo();
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            Pedimento _objPedimento = objPedimentoBLL.Select(IdPrepedimento);
            int iEntidadPais = _objPedimento.EntidadOperacionIdPais;
            string strConnectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            // The dataset must have two tables: Tables[0] holds one row per partida for the grid,
            // and Tables[1] holds the totals, read from its first row.
            DataSet dts = clsPrepedimento.ConsultarPartidasXPrepedimentoResumen(strConnectionString, IdPrepedimento, iEntidadPais, Session["culture"].ToString(), false);
            DataTable dt = dts.Tables[0];

            DataTable dt1;
            dt1 = dts.Tables[1];

            TextBox _footer = (TextBox)grdPartidas.FindControl("txtFraccionFoot");

            // Totals and binding happen only when there is at least one partida; otherwise the
            // grid keeps its previous state and no total scripts are sent.
            if (dt.Rows.Count > 0)
            {
                string script;
                // Each total is passed to a client function as a single-quoted text argument. The
                // five registrations use different keys, so all of them are emitted. A second
                // registration with the same type and key in one request would be ignored.
                script = "changeTextComercial('" + dt1.Rows[0]["TotalComercial"].ToString().Trim() + "');";
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "changeComercial", script, true);
                script = "changeTextAduana('" + dt1.Rows[0]["TotalAduana"].ToString().Trim() + "');";
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "changeAduana", script, true);
                script = "changeTextADV('" + dt1.Rows[0]["TotalADV"].ToString().Trim() + "');";
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "changeADV", script, true);
                script = "changeTextUSD('" + dt1.Rows[0]["TotalUSD"].ToString().Trim() + "');";
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "changeUSD", script, true);
                script = "changeTextAgregado('" + dt1.Rows[0]["TotalVAgregado"].ToString().Trim() + "');";
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "changeAgregado", script, true);
                // Shows the grid's container table, then binds. DataBind raises
                // grdPartidas_ItemDataBound once for each item.
                tblGrdPartidas.Visible = true;
                grdPartidas.DataSource = dt;
                grdPartidas.DataBind();

                // Columns 0 to 12 inclusive (13 columns) get borderless 12-pixel footers. This
                // runs after DataBind and changes only column styles.
                for (int i = 0; i <= 12; i++)
                {
                    grdPartidas.Columns[i].FooterStyle.BorderStyle = BorderStyle.None;
                    grdPartidas.Columns[i].FooterStyle.Height = 12;
                }

            }
            else
            {
                if (IdPrepedimento > 0)
                {

                    DetallePedimentoBLL objDetallePedimentoBLL = new DetallePedimentoBLL(_objLoginInfo);
                    IList<DetallePedimentoView> l = objDetallePedimentoBLL.SelectDetailViews(new DetallePedimentoFinder { IdPrepedimento = IdPrepedimento });


                }


            }


        }

        /// <summary>
        /// Metodo para habilitar los campos al re-abrir pedimento
        /// </summary>
        /// <param name="p_lstFieldEnableRoule">lista de reglas</param>
        /// <param name="p_Controls">Coleccion de los controles asp en la pagina</param>
        public void EnableFieldControlsReOpenPedimento(IList<FieldEnableRoule> p_lstFieldEnableRoule, ControlCollection p_Controls)
        {
            // Applies each rule to the single control whose ID matches objField.Name. A WebControl
            // gets Enabled = RelatedDocument, an HtmlControl gets Disabled = !RelatedDocument, and
            // a UserControl has its inner txtAutoCompleteAdd enabled the same way.
            // FormatDataGridItemPartidas calls this once per row, passing that row's controls.
            WebControl _webControl = null;
            HtmlControl _htmlControl = null;
            UserControl _userControl = null;

            IList<Control> _lstControls;

            foreach (FieldEnableRoule objField in p_lstFieldEnableRoule)
            {
                try
                {
                    // A new list for each rule keeps matches from one rule out of the next one's
                    // count.
                    _lstControls = new List<Control>();
                    FindControlByID(p_Controls, _lstControls, objField.Name);
                    // A rule with zero matches, or with more than one, is skipped without any
                    // message.
                    if (_lstControls.Count == 1)
                    {
                        // The casts are tried in order, and continue ends work on the rule at the
                        // first one that fits. A control that is none of the three types is left
                        // unchanged.
                        _webControl = _lstControls[0] as WebControl;

                        if (_webControl != null)
                        {
                            _webControl.Enabled = objField.RelatedDocument;
                            continue;
                        }

                        _htmlControl = _lstControls[0] as HtmlControl;
                        if (_htmlControl != null)
                        {
                            // HtmlControl exposes Disabled, not Enabled, so the flag is inverted:
                            // RelatedDocument true means the control is enabled.
                            _htmlControl.Disabled = !objField.RelatedDocument;
                            continue;
                        }

                        _userControl = _lstControls[0] as UserControl;
                        if (_userControl != null)
                        {
                            IList<Control> lstControls = new List<Control>();
                            // Inside a user control only a single nested txtAutoCompleteAdd is
                            // changed; the user control's other children are left as they are.
                            FindControlByID(_userControl.Controls, lstControls, "txtAutoCompleteAdd");
                            if (lstControls.Count == 1)
                            {
                                _webControl = lstControls[0] as WebControl;
                                if (_webControl != null)
                                {
                                    _webControl.Enabled = objField.RelatedDocument;
                                }
                            }
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one rule is logged, and the loop moves on to the next rule.
                    ErrorLog.Insert(ex);
                }
            }


        }


        /// <summary>
        /// Metodo para mostar poner los elementos extra en los componentes asp (
        /// </summary>
        /// <param name="edit">indica si es en modo edicion o modo lectura</param>
        private void FormatDataGridItemPartidas(DataGridItem gridItem, bool edit)
        {

            // Display rows (edit false) get the fraction tweaks below; edit rows skip them.
            // DataGrid renders empty cells as "&nbsp;", so both "" and "&nbsp;" count as empty.
            if (!edit)
            {
                //Fraction Information
                if (gridItem.Cells[21].Text != "" && gridItem.Cells[21].Text != "&nbsp;")
                {
                    // Cell 17 shows cell 32's text, a line break, then cell 21's text. This
                    // replaces what cell 17 had.
                    gridItem.Cells[17].Text = gridItem.Cells[32].Text + "<br>" + gridItem.Cells[21].Text;
                }
                // lnkFraccion turns red when cell 29 reads "False" or the link text is exactly
                // "99999999". The "!Important" inline style overrides stylesheet colors.
                LinkButton lnk = (LinkButton)gridItem.FindControl("lnkFraccion");
                if (gridItem.Cells[29].Text.Trim() == "False" || lnk.Text == "99999999")
                {
                    lnk.Attributes.Add("style", "color:" + Color.Red.Name + " !Important;");
                }
            }
            // The payment combo is looked up inside cell 20. Any OcultarCampos query parameter,
            // whatever its value, disables it.
            DropDownList lstFormasPago = (DropDownList)gridItem.Cells[20].FindControl("cmbFormasPago");
            if (Request.QueryString["OcultarCampos"] != null)
            {
                lstFormasPago.Enabled = false;
            }
            // Cell 28's trimmed text is the value to select. With no value the first item is
            // selected; for the payment catalog that is a real code, because its "-1" row is last.
            if (gridItem.Cells[28].Text.Trim() != "" && gridItem.Cells[28].Text.Trim() != "&nbsp;")
                FillObjects.BuscarEnCombo(lstFormasPago, gridItem.Cells[28].Text.Trim());
            else
            {
                if (lstFormasPago.Items.Count > 0)
                    lstFormasPago.SelectedIndex = 0;
            }

            // The first control of cell 26 must be a HyperLink. Its text "True" becomes the
            // localized "Si", and every other text, empty included, becomes "No".
            HyperLink _transfer = (HyperLink)gridItem.Cells[26].Controls[0];
            if (_transfer.Text.Trim() == "True")
                _transfer.Text = LocRM.GetString("Si");
            else
                _transfer.Text = LocRM.GetString("No");
            #region Check changes at pedimento
            // The reopen check needs a pedimento. -1 skips it, and every id of 0 or more is looked
            // up through the cache.
            int _iIdPrePedimento = IdPrepedimento;
            if (_iIdPrePedimento > -1)
            {
                Pedimento _objPedimento = GetPedimentoCache(_iIdPrePedimento);
                // Rules apply only when ReOpen has the value true and the BLL reports that the
                // pedimento is related to a document. Otherwise the row keeps its markup defaults.
                if (_objPedimento != null && _objPedimento.ReOpen.HasValue && _objPedimento.ReOpen.Value)
                {
                    if (objPedimentoBLL.IsRelatedToDocument(_objPedimento))
                    {

                        // Loads the field rules for the Pedimento document type. They are
                        // reapplied to each qualifying row's own controls, so a rule's Name must
                        // match a control ID inside the row.
                        FieldEnableRouleBLL objBLLRule = new FieldEnableRouleBLL(Brimelor.Shared.Enums.DocumentGeneralType.Pedimento);
                        EnableFieldControlsReOpenPedimento(objBLLRule.lstEnableFieldRoules, gridItem.Controls);

                    }

                }
            }
            #endregion

        }

        /// <summary>
        /// Obtinen el ID de la fraccion, si la fraccions no existe la crea
        /// </summary>
        /// <param name="Fraccion">Fraction como string</param>
        /// <returns>Id de fraction</returns>
        private int getIdFraccion(string Fraccion)
        {
            // Looks up the fraction by number with country id 193. If the lookup returns 0 or
            // less, a new active fraction is inserted and its id returned. For example, an unknown
            // number gets a lookup result of 0, then Insert creates it and returns the new id, so
            // this method never returns an id that is not stored.
            int IdFraccion;
            FraccionBLL _objFraccionBLL = new FraccionBLL(getLoginInfo());
            Fraccion _objFraccion = new Fraccion();
            _objFraccion.Fraccion_Number = Fraccion;
            _objFraccion.IdPais = 193;
            IdFraccion = _objFraccionBLL.ExistsFraccionByNumberAndCountry(_objFraccion);
            if (IdFraccion <= 0)
            {
                _objFraccion.Activo = true;
                IdFraccion = _objFraccionBLL.Insert(_objFraccion);
            }
            return IdFraccion;
        }

        /// <summary>
        /// Obtine la tasa IGI y AL, actualisa el grid
        /// </summary>
        /// <param name="index">indice del registrio</param>
        /// <param name="Identificador">cadena de texto con la informacion miscelanea </param>
        /// <returns>tasa</returns>
		public double getTasa(int index, string Identificador)
		{
			// Resolves the rate for the type code in Identificador and, when a partida id is
			// known, saves the fraction and rate on that partida. With index -1 every input comes
			// from the comma-separated Identificador. Any other index reads the controls of that
			// grid row. Type codes other than IG, AL, TL and PS give 0.
			double ValorTasa = 0;

			int idsector = 0;
			int idPaisTratado = 0;
			int idPaisOrigen = 0;
			// Despite its name, iPrecio holds the partida id: the fifth element in the -1 path, or
			// lblIdPartida's text in the grid path. It decides whether the result is saved.
			int iPrecio = 0;

			TextBox _txtFraccion = new TextBox();

			Label _lbl = new Label();

            // In the -1 path, elements 0 to 3 are required and a shorter string throws
            // IndexOutOfRangeException. Only element 4 is inside a try.
            string[] _arr = Identificador.Split(',');
            if (index == -1)
            {
                try
                {
                    // A missing or non-numeric fifth element is caught and becomes 0, which turns
                    // off the save step at the end.
                    iPrecio = int.Parse(_arr[4].Trim());
                }
                catch
                {
                    iPrecio = 0;
                }
                // The type code is the two characters at offset 21 of the first element, so that
                // element must be at least 23 characters long or Substring throws.
                Identificador = _arr[0].Substring(21, 2);
                _txtFraccion.Text = _arr[1];
                // The country and sector conversions are not guarded; non-numeric text throws
                // FormatException to the caller.
                idPaisTratado = Convert.ToInt32(_arr[2]);
                idsector = Convert.ToInt32(_arr[3]);
            }
            else
            {
                // Grid path: index must be within grdPartidas.Items, and the row must contain
                // lblIdPartida, txtFraccion and the combos, so in practice it must be the row in
                // edit mode. Here Identificador is compared as passed, not cut to two characters.
                _lbl = grdPartidas.Items[index].FindControl("lblIdPartida") as Label;
                iPrecio = int.Parse(_lbl.Text);
                _txtFraccion = (TextBox)grdPartidas.Items[index].FindControl("txtFraccion");

                DropDownList _dllpaisVendedorComprador = (DropDownList)grdPartidas.Items[index].FindControl("ddlPaisVendedorComprador");
                DropDownList _ddlpaisOrigenDestino = (DropDownList)grdPartidas.Items[index].FindControl("ddlPaisOrigenDestino");
                // "-1" combo selections leave the country or sector at 0.
                if (_dllpaisVendedorComprador.SelectedValue != "-1")
                    idPaisTratado = Convert.ToInt32(_dllpaisVendedorComprador.SelectedValue);

                if (_ddlpaisOrigenDestino.SelectedValue != "-1")
                    idPaisOrigen = Convert.ToInt32(_ddlpaisOrigenDestino.SelectedValue);

                DropDownList _cmbSectores = (DropDownList)grdPartidas.Items[index].FindControl("cmbSectores");
                if (_cmbSectores.SelectedValue != "-1")
                    idsector = Convert.ToInt32(_cmbSectores.SelectedValue);

            }





            Fraccion _objFraccion = new Fraccion();
            FraccionTasa _objFraccionTasa = new FraccionTasa();
            FraccionBLL _objFraccionBll = new FraccionBLL(getLoginInfo());

            // Each code is tested with its own if. Exactly one can match, and ValorTasa stays 0
            // when none does.
            if (Identificador.CompareTo("IG") == 0)
            {
                _objFraccion.Fraccion_Number = _txtFraccion.Text;
                _objFraccion.IdPais = 193;
                // IG uses the fraction's own rate for country id 193, with no treaty country or
                // sector.
                ValorTasa = _objFraccionBll.tasaFraccionByNumberAndCountry(_objFraccion);
            }
            if (Identificador.CompareTo("AL") == 0)
            {
                _objFraccionTasa.IdPaisT = idPaisTratado;
                _objFraccionTasa.IdPais = 193;
                _objFraccionTasa.Fraccion_Number = _txtFraccion.Text;
                // AL needs the treaty country in IdPaisT together with the fraction number.
                ValorTasa = _objFraccionBll.tasaFraccionTratado(_objFraccionTasa);

            }
            // TL is always a 0.00 rate, with no lookup.
            if (Identificador.CompareTo("TL") == 0)
            {
                ValorTasa = 0.00;
            }

            if (Identificador.CompareTo("PS") == 0)
            {
                _objFraccionTasa.Fraccion_Number = _txtFraccion.Text;
                _objFraccionTasa.IdPais = 193;
                _objFraccionTasa.IdSector = idsector;
                // PS is keyed by fraction number, country id 193 and the sector read earlier,
                // which is 0 when none was chosen.
                ValorTasa = _objFraccionBll.tasaFraccionSector(_objFraccionTasa);
            }

            // Saves only when a partida id was found. The partida's fraction is resolved, or
            // created, from the typed text, and the rate is stored as decimal through
            // UpdatePartidaXPedimentoFromGrid.
            if (iPrecio != 0)
            {
                PartidaXPedimentoBLL _objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                PartidaXPedimento _objPartidaXPedimento = _objPartidaXPedimentoBLL.Select(iPrecio);

                _objPartidaXPedimento.IdFraccion = getIdFraccion(_txtFraccion.Text.Trim());
                _objPartidaXPedimento.Tasa = Convert.ToDecimal(ValorTasa);
                _objPartidaXPedimentoBLL.UpdatePartidaXPedimentoFromGrid(_objPartidaXPedimento);
            }
            return ValorTasa;
        }




        /// <summary>
        /// Kept in Session, not ViewState, so the flag survives the Response.Redirect in
        /// grdPartidas_DeleteCommand. When unset it reads false, and bool.Parse throws if the
        /// stored text is not "True" or "False".
        /// </summary>
        public bool ShowMessagePartidaRelatedToDischarge
        {
            get
            {
                if (Session["ShowMessagePartidaRelatedToDischarge"] != null)
                {
                    return bool.Parse(Session["ShowMessagePartidaRelatedToDischarge"].ToString());
                }
                return false;
            }
            set
            {
                Session["ShowMessagePartidaRelatedToDischarge"] = value;
            }
        }


        #region Metodos del Grid
        /// <summary>
        /// Called for every grid item, header and footer included. Only data rows and the edit row
        /// are formatted.
        /// </summary>
        protected void grdPartidas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Only SupplyTrackValidationException is caught. It stops formatting the current row
            // and lets binding go on; any other exception propagates.
            try
            {
                PedimentoBLL objpedimentobll = new PedimentoBLL(getLoginInfo());
                // Item, AlternatingItem and SelectedItem rows get display formatting. The EditItem
                // row is handled separately below with edit set to true.
                if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem) || (e.Item.ItemType == ListItemType.SelectedItem))
                {
                    FormatDataGridItemPartidas(e.Item, false);
                    Button _btnEditar = e.Item.FindControl("btnEditPartida") as Button;
                    Button _btnEliminar = e.Item.FindControl("btnDeleteGrd") as Button;

                    // Uses the per-request cache, so one Select serves every row of the same
                    // pedimento.
                    Pedimento pedimento = GetPedimentoCache(IdPrepedimento);
                    if (pedimento != null)
                    {
                        // For a closed pedimento the row's buttons are disabled and columns 30 and
                        // 31 are hidden. Hiding a column affects the whole grid, not only this
                        // row.
                        if (pedimento.Cerrado)
                        {
                            _btnEditar.Enabled = false;
                            _btnEliminar.Enabled = false;

                            grdPartidas.Columns[30].Visible = false;//Columna de edit
                            grdPartidas.Columns[31].Visible = false;//Columna de delete
                        }

                        // Pedimentos with CreatedBy "S" or "G" also lose edit and delete. A client
                        // script hides the add button; it is registered under one key, so it is
                        // emitted once per request however many rows match.
                        if (pedimento.CreatedBy.Equals("S") || pedimento.CreatedBy.Equals("G"))
                        {
                            _btnEditar.Enabled = false;
                            _btnEliminar.Enabled = false;

                            string _script = "ocultarBtnAdd();";
                            ScriptManager.RegisterStartupScript(this.Page, GetType(), "hideBTN", _script, true);
                        }
                    }
                }
                if (e.Item.ItemType == ListItemType.EditItem)
                {
                    FormatDataGridItemPartidas(e.Item, true);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException)
            {
            }
        }


        /// <summary>
        /// Metodo para editar el grid, llena lo datos para edicion
        /// </summary>
        protected void grdPartidas_EditCommand(object source, DataGridCommandEventArgs e)
        {
            // Setting EditItemIndex and rebinding renders that row from the edit template. The
            // edit controls therefore must be taken from grdPartidas.Items after the rebind, not
            // from e.Item, which is the row from before the rebind.
            grdPartidas.EditItemIndex = (int)e.Item.ItemIndex;
            DesplegarPartidas();

            Label lblIdPartida;
            // The partida id is still read from e.Item, the row that was clicked, because its
            // label text survives from the postback.
            lblIdPartida = (Label)(e.Item.FindControl("lblIdPartida") as Label);

            DropDownList ddlPaisVendedorComprador;
            DropDownList ddlPaisOrigenDestino;
            DropDownList ddlUMC;
            DropDownList ddlUMT;
            DropDownList ddlMetodoValoracion;
            DropDownList cmbFormasPago;
            ddlPaisVendedorComprador = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlPaisVendedorComprador");
            ddlPaisOrigenDestino = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlPaisOrigenDestino");
            ddlUMC = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlUMC");
            ddlUMT = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlUMT");
            ddlMetodoValoracion = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlMetodoValoracion");
            cmbFormasPago = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("cmbFormasPago");

            // The stored partida supplies the values used to preselect each combo of the new edit
            // row.
            int IdPartida = int.Parse(lblIdPartida.Text);
            SupplyTrack.BLL.PartidaXPedimentoBLL _objPartidaBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(getLoginInfo());
            SupplyTrack.Objects.PartidaXPedimento _objPartida = _objPartidaBLL.Select(IdPartida);

            // BuscarEnCombo is handed the stored ids as text. The ids are not checked against the
            // catalog here.
            FillObjects.BuscarEnCombo(ddlPaisVendedorComprador, _objPartida.IdPaisVendedorComprador.ToString());
            FillObjects.BuscarEnCombo(ddlPaisOrigenDestino, _objPartida.IdPaisOrigenDestino.ToString());
            FillObjects.BuscarEnCombo(ddlUMC, _objPartida.IdUMC.ToString());
            FillObjects.BuscarEnCombo(ddlUMT, _objPartida.IdUMT.ToString());
            FillObjects.BuscarEnCombo(ddlMetodoValoracion, _objPartida.IdMetodoValoracion.ToString());
            FillObjects.BuscarEnCombo(cmbFormasPago, _objPartida.IdFormaPagoSugerida.ToString());

            HtmlInputRadioButton _radc = null;
            HtmlInputText _textc = null;
            DropDownList _cmbs = null;

            // The stored type code chooses which radio and rate box in cell 17 to fill. PS also
            // gets its sector combo. An unknown or empty code leaves every radio unchecked.
            switch (_objPartida.Identificador)
            {
                case "IG":
                    _radc = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radIGI_IGE");
                    _textc = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtIGI_E");
                    break;
                case "AL":
                    _radc = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radAL");
                    _textc = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtAL");
                    break;
                case "TL":
                    _radc = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radTL");
                    _textc = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtTL");
                    break;
                case "PS":
                    _radc = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radPS");
                    _textc = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtPS");
                    _cmbs = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("cmbSectores");
                    break;
            }
            // _radc and _textc are assigned together, so a non-null radio means the matching rate
            // box was looked up too. The sector is selected only when IdSector is not -1.
            if (_radc != null)
            {
                _radc.Checked = true;
                _textc.Value = _objPartida.Tasa.ToString();
                if (_objPartida.IdSector != -1 && _cmbs != null)
                    FillObjects.BuscarEnCombo(_cmbs, _objPartida.IdSector.ToString());
            }
        }


        /// <summary>
        /// Metodo para cancelar la edicion del grid
        /// </summary>
        protected void grdPartidas_CancelCommand(object sender, DataGridCommandEventArgs e)
        {
            // Leaving edit mode and rebinding puts the row back in display mode. Nothing is saved.
            grdPartidas.EditItemIndex = -1;
            DesplegarPartidas();
        }


        /// <summary>
        /// Metodo para actualisar
        /// </summary>
        protected void grdPartidas_UpdateCommand(object source, DataGridCommandEventArgs e)
        {

            // Edit controls are found in e.Item. The cell 17 rate controls are taken from the same
            // row index through grdPartidas.Items.
            HtmlTextArea _Descripcion = (e.Item.FindControl("txtaDescripcion") as HtmlTextArea);
            Label lblIdPartida = (e.Item.FindControl("lblIdPartida") as Label);
            TextBox _txtSub = (e.Item.FindControl("txtSub") as TextBox);
            TextBox _txtVinc = (e.Item.FindControl("txtVinc") as TextBox);
            TextBox _txtCantidadUMT = (e.Item.FindControl("txtCantidadUMT") as TextBox);
            TextBox _txtCantidadUMC = (e.Item.FindControl("txtCantidadUMC") as TextBox);
            TextBox _txtPrecioUnitario = (e.Item.FindControl("txtPrecioUnitario") as TextBox);
            TextBox _txtValorComercial = (e.Item.FindControl("txtValorComercial") as TextBox);
            TextBox _txtValorAduana = (e.Item.FindControl("txtValorAduana") as TextBox);
            TextBox _txtValorUSD = (e.Item.FindControl("txtValorUSD") as TextBox);
            TextBox _txtValorAgregado = (e.Item.FindControl("txtValorAgregado") as TextBox);

            TextBox _txtFraccion = (e.Item.FindControl("txtFraccion") as TextBox);

            DropDownList dllPaiSvendedor = (e.Item.FindControl("ddlPaisVendedorComprador") as DropDownList);
            DropDownList dllPaisOrigen = (e.Item.FindControl("ddlPaisOrigenDestino") as DropDownList);
            DropDownList dlUMC = (e.Item.FindControl("ddlUMC") as DropDownList);
            DropDownList dlUMT = (e.Item.FindControl("ddlUMT") as DropDownList);
            DropDownList dlMetodoValoracion = (e.Item.FindControl("ddlMetodoValoracion") as DropDownList);
            DropDownList cmbFormasPago = (e.Item.FindControl("cmbFormasPago") as DropDownList);
            DropDownList _cmbSectores = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("cmbSectores");

            HtmlInputRadioButton _radCigi_e = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radIGI_IGE");
            HtmlInputRadioButton _radCal = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radAL");
            HtmlInputRadioButton _radCtl = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radTL");
            HtmlInputRadioButton _radCps = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radPS");
            // Defaults to the IG rate box, so if no radio is checked the rate is read from
            // txtIGI_E and the stored type code stays as it was.
            HtmlInputText _txtChange = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtIGI_E");

            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            decimal _exchangeRate = objPedimentoBLL.GetExchangeRate(IdPrepedimento);

            // Runs only while a row is in edit mode. Otherwise nothing is saved and the grid is
            // not rebound.
            if (grdPartidas.EditItemIndex > -1)
            {
                // A missing label or description control skips the save but still leaves edit mode
                // below.
                if (lblIdPartida != null && _Descripcion != null)
                {
                    int IdPartida = int.Parse(lblIdPartida.Text);
                    PartidaXPedimentoBLL _objPartidaBLL = new PartidaXPedimentoBLL(getLoginInfo());
                    PartidaXPedimento _objPartida = _objPartidaBLL.Select(IdPartida);

                    if (_objPartida != null)
                    {
                        _objPartida.Descripcion = _Descripcion.InnerText.Trim();
                        // Convert.ToDecimal and ToInt32 use the thread culture set in Cultura, so
                        // with "en-US" the text "1.5" parses as 1.5. Blank text throws
                        // FormatException and aborts the whole update.
                        _objPartida.CantidadUMC = Convert.ToDecimal(_txtCantidadUMC.Text.Trim());
                        // A combo left on "-1" keeps the value already stored; it is not cleared.
                        if (dlUMC.SelectedValue != "-1")
                            _objPartida.IdUMC = Convert.ToInt32(dlUMC.SelectedValue);
                        _objPartida.CantidadUMT = Convert.ToDecimal(_txtCantidadUMT.Text.Trim());
                        if (dlUMT.SelectedValue != "-1")
                            _objPartida.IdUMT = Convert.ToInt32(dlUMT.SelectedValue);
                        _objPartida.Subdivision = Convert.ToInt32(_txtSub.Text.Trim());
                        _objPartida.Vinculacion = Convert.ToInt32(_txtVinc.Text.Trim());
                        if (dllPaiSvendedor.SelectedValue != "-1")
                            _objPartida.IdPaisVendedorComprador = Convert.ToInt32(dllPaiSvendedor.SelectedValue);
                        if (dllPaisOrigen.SelectedValue != "-1")
                            _objPartida.IdPaisOrigenDestino = Convert.ToInt32(dllPaisOrigen.SelectedValue);
                        if (dlMetodoValoracion.SelectedValue != "-1")
                            _objPartida.IdMetodoValoracion = Convert.ToInt32(dlMetodoValoracion.SelectedValue);

                        // The sector is reset first, so only the PS branch with a chosen sector
                        // keeps a real value. Every other type saves -1.
                        _objPartida.IdSector = -1;

                        // The checks run in order and the last checked radio decides the type code
                        // and which rate box is read.
                        if (_radCigi_e.Checked)
                        {
                            _objPartida.Identificador = "IG";
                            _txtChange = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtIGI_E");
                        }
                        if (_radCal.Checked)
                        {
                            _objPartida.Identificador = "AL";
                            _txtChange = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtAL");
                        }
                        if (_radCtl.Checked)
                        {
                            _objPartida.Identificador = "TL";
                            _txtChange = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtTL");
                        }
                        if (_radCps.Checked)
                        {
                            _objPartida.Identificador = "PS";
                            _txtChange = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtPS");
                            if (_cmbSectores.SelectedValue != "-1")
                                _objPartida.IdSector = Convert.ToInt32(_cmbSectores.SelectedValue);
                        }
                        // An empty rate box stores a rate of 0; non-empty text must parse as
                        // decimal.
                        if (!string.IsNullOrEmpty(_txtChange.Value))
                        {
                            _objPartida.Tasa = Convert.ToDecimal(_txtChange.Value);
                        }
                        else
                        {
                            _objPartida.Tasa = 0;
                        }

                        if (cmbFormasPago.SelectedValue != "-1")
                            _objPartida.IdFormaPagoSugerida = Convert.ToInt32(cmbFormasPago.SelectedValue);
                        // A typed fraction is resolved with getIdFraccion, which creates the
                        // fraction if it does not exist. An empty box keeps the current fraction.
                        if (!string.IsNullOrEmpty(_txtFraccion.Text))
                            _objPartida.IdFraccion = getIdFraccion(_txtFraccion.Text.Trim());
                        _objPartida.ValorUSD = Convert.ToDecimal(_txtValorUSD.Text.Trim());
                        _objPartida.PrecioUnitario = Convert.ToDecimal(_txtPrecioUnitario.Text.Trim());
                        _objPartida.ValorAgregado = Convert.ToDecimal(_txtValorAgregado.Text.Trim());
                        _objPartida.ValorComercial = Convert.ToDecimal(_txtValorComercial.Text.Trim());

                        // Customs value is overwritten only when typed. USD, unit price, added and
                        // commercial values are required and throw on blank.
                        if (!string.IsNullOrEmpty(_txtValorAduana.Text))
                        {
                            _objPartida.ValorAduana = Convert.ToDecimal(_txtValorAduana.Text.Trim());

                        }

                        //**********************LOG*****************************
                        Pedimento _objPedimentoOld = (new PedimentoBLL(getLoginInfo())).SelectHeaderValues(IdPrepedimento);

                        // The update runs between two reads of the header values so the log can
                        // record old and new totals. If the header commercial value goes from 1000
                        // to 1200, the message reads "VC: 1000->1200".
                        _objPartidaBLL.UpdatePartidaXPedimentoFromGrid(_objPartida);

                        Pedimento _objPedimentoNew = (new PedimentoBLL(getLoginInfo())).SelectHeaderValues(IdPrepedimento);

                        LogActionBLL objLogActionBLL = new LogActionBLL(getLoginInfo());
                        // Action type 3 is logged against the prepedimento with the before and
                        // after values of commercial, customs and USD totals.
                        string ParamExtra = "Valores en encabezado modificados por editar partidas VC: " + _objPedimentoOld.ValorComercial + "->" + _objPedimentoNew.ValorComercial +
                                                                                                " VA: " + _objPedimentoOld.ValorAduana + "->" + _objPedimentoNew.ValorAduana +
                                                                                                " VUSD: " + _objPedimentoOld.ValorUSD + "->" + _objPedimentoNew.ValorUSD;
                        objLogActionBLL.InsertLogAction(3, ParamExtra, IdPrepedimento);
                        //*****************************************************





                        DetallePedimentoBLL objDP = new DetallePedimentoBLL(getLoginInfo());
                        // Every detail row of this partida gets the edited subdivision, link,
                        // valuation method, type code, rate and sector, so details and partida
                        // stay in agreement.
                        IList<DetallePedimento> lstDetallePedimiento = new List<DetallePedimento>();
                        lstDetallePedimiento = objDP.SelectDetallesPedimentoXPartida(IdPartida);

                        foreach (DetallePedimento element in lstDetallePedimiento)
                        {
                            element.Subdivision = _objPartida.Subdivision;
                            element.Vinculacion = _objPartida.Vinculacion;
                            element.IdMetodoValoracion = _objPartida.IdMetodoValoracion;
                            element.IdPartida = IdPartida;
                            string _Identificador;
                            // Details keep only the first character of the type code, e.g. "PS"
                            // becomes 'P'. An empty type code would make Substring throw.
                            _Identificador = _objPartida.Identificador.Substring(0, 1);
                            element.Identificador = Convert.ToChar(_Identificador);
                            element.Tasa = Convert.ToDouble(_objPartida.Tasa);
                            element.IdSector = _objPartida.IdSector;
                            objDP.ActualizaDetalleDesdePartida(element);
                        }
                        // IdPrePedimento is set before UpdateTasaTasasXPedimentoSAAIM3 so that
                        // call has the prepedimento id.
                        _objPartida.IdPrePedimento = IdPrepedimento;
                        _objPartidaBLL.UpdateTasaTasasXPedimentoSAAIM3(_objPartida);


                    }
                }
                // Leaves edit mode and rebinds so the saved values and new totals show.
                grdPartidas.EditItemIndex = -1;
                DesplegarPartidas();

            }
        }


        /// <summary>
        /// Metodo para eliminar la partida del grid
        /// </summary>
        protected void grdPartidas_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            grdPartidas.EditItemIndex = (int)e.Item.ItemIndex;
            Label lblIdPartida;
            lblIdPartida = (Label)(e.Item.FindControl("lblIdPartida") as Label);
            int iIdPartida = int.Parse(lblIdPartida.Text);
            PartidaXPedimentoBLL objPartidaBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            // A partida tied to a discharge is not deleted; the session flag is set instead.
            // Otherwise the delete runs between the two header reads and is logged as action 3.
            if (!objPedimentoBLL.RelatedToDischarge(IdPrepedimento, null, iIdPartida, null, null))
            {

                //**********************LOG*****************************
                Pedimento _objPedimentoOld = (new PedimentoBLL(getLoginInfo())).SelectHeaderValues(IdPrepedimento);

                // Deletion is followed by a second header read so the log shows how the totals
                // changed.
                objPartidaBLL.DeletePartidasXPedimentosById(iIdPartida);

                Pedimento _objPedimentoNew = (new PedimentoBLL(getLoginInfo())).SelectHeaderValues(IdPrepedimento);

                LogActionBLL objLogActionBLL = new LogActionBLL(getLoginInfo());
                string ParamExtra = "Valores en encabezado modificados por eliminar partidas VC: " + _objPedimentoOld.ValorComercial + "->" + _objPedimentoNew.ValorComercial +
                                                                                      " VA: " + _objPedimentoOld.ValorAduana + "->" + _objPedimentoNew.ValorAduana +
                                                                                       " VUSD: " + _objPedimentoOld.ValorUSD + "->" + _objPedimentoNew.ValorUSD;
                objLogActionBLL.InsertLogAction(3, ParamExtra, IdPrepedimento);
                //*****************************************************
            }
            else
            {
                this.ShowMessagePartidaRelatedToDischarge = true;
            }
            // Redirects to the same URL with endResponse false, so the thread is not aborted. The
            // new GET rebinds from scratch in Page_Load, and the session flag carries the
            // discharge message over.
            Response.Redirect(Request.RawUrl, false);
        }


        /// <summary>
        /// Metodo para agregar una nueva fila (Add a new item)
        /// </summary>
        protected void grdPartidas_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {

            //el evento es cuando se le da click en "add new row" en el row de footer boton para agregar nuevas filas
            if (e.CommandName.CompareTo("NuevaPartida") == 0)
            {

                // "NuevaPartida" makes every input of the footer row visible and hides btnAddRow.
                // The controls are searched in e.Item, which for this command is the footer item.
                TextBox _txtFraccionFoot = (TextBox)e.Item.FindControl("txtFraccionFoot");
                _txtFraccionFoot.Visible = true;
                TextBox _txtDescripcionFoot = (TextBox)e.Item.FindControl("txtDescripcionFoot");
                _txtDescripcionFoot.Visible = true;
                TextBox _txtSubFoot = (TextBox)e.Item.FindControl("txtSubFoot");
                _txtSubFoot.Visible = true;
                TextBox _txtVincFoot = (TextBox)e.Item.FindControl("txtVincFoot");
                _txtVincFoot.Visible = true;

                DropDownList _ddlMetodoValoracionFoot = (DropDownList)e.Item.FindControl("ddlMetodoValoracionFoot");
                _ddlMetodoValoracionFoot.Visible = true;
                DropDownList _ddlPaisVendedorCompradorFoot = (DropDownList)e.Item.FindControl("ddlPaisVendedorCompradorFoot");
                _ddlPaisVendedorCompradorFoot.Visible = true;
                DropDownList _ddlPaisOrigenDestinoFoot = (DropDownList)e.Item.FindControl("ddlPaisOrigenDestinoFoot");
                _ddlPaisOrigenDestinoFoot.Visible = true;

                TextBox _txtCantidadUMCFoot = (TextBox)e.Item.FindControl("txtCantidadUMCFoot");
                _txtCantidadUMCFoot.Visible = true;
                DropDownList _ddlUMCFoot = (DropDownList)e.Item.FindControl("ddlUMCFoot");
                _ddlUMCFoot.Visible = true;
                TextBox _txtCantidadUMTFoot = (TextBox)e.Item.FindControl("txtCantidadUMTFoot");
                _txtCantidadUMTFoot.Visible = true;
                DropDownList _ddlUMTFoot = (DropDownList)e.Item.FindControl("ddlUMTFoot");
                _ddlUMTFoot.Visible = true;

                TextBox _txtPrecioUnitarioFoot = (TextBox)e.Item.FindControl("txtPrecioUnitarioFoot");
                _txtPrecioUnitarioFoot.Visible = true;
                TextBox _txtValorComercialFoot = (TextBox)e.Item.FindControl("txtValorComercialFoot");
                _txtValorComercialFoot.Visible = true;
                TextBox _txtValorAduanaFoot = (TextBox)e.Item.FindControl("txtValorAduanaFoot");
                _txtValorAduanaFoot.Visible = true;
                TextBox _txtUSDValueFoot = (TextBox)e.Item.FindControl("txtUSDValueFoot");
                _txtUSDValueFoot.Visible = true;
                TextBox _txtValorAgregadoFoot = (TextBox)e.Item.FindControl("txtValorAgregadoFoot");
                _txtValorAgregadoFoot.Visible = true;

                HtmlTable _tbl = (HtmlTable)e.Item.FindControl("tblFoot");
                _tbl.Visible = true;

                HtmlTable _tblCrearPartida = (HtmlTable)e.Item.FindControl("tblCrearPartida");
                _tblCrearPartida.Visible = true;

                DropDownList _cmbFormasPago = (DropDownList)e.Item.FindControl("cmbFormasPagoFoot");
                _cmbFormasPago.Visible = true;

                //Header
                TextBox _txtTasa = (TextBox)e.Item.FindControl("txtTasaFoot");
                _txtTasa.Visible = true;
                TextBox _txtTotalADV = (TextBox)e.Item.FindControl("txtTotalADVFoot");
                _txtTotalADV.Visible = true;


                //Button 
                Button _Btnadd = (Button)e.Item.FindControl("btnAddRow");
                _Btnadd.Visible = false;


                // Clears the totals on the client while the new row is being entered.
                string _script = "changeTextTotalClear();";
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "changeTextTotalClearJ", _script, true);



            }

            //evento cuando se le da click a fila guardar partida
            else if (e.CommandName.CompareTo("InsertaPartida") == 0)
            {
 
                #region Sacar controles

                // "InsertaPartida" reads the same footer controls to build a new partida. Some of
                // them, such as IVA, DTA and Otros, are fetched but not used below.
                TextBox _txtFraccionFoot = (TextBox)e.Item.FindControl("txtFraccionFoot");
                TextBox _txtDescripcionFoot = (TextBox)e.Item.FindControl("txtDescripcionFoot");
                TextBox _txtSubFoot = (TextBox)e.Item.FindControl("txtSubFoot");
                TextBox _txtVincFoot = (TextBox)e.Item.FindControl("txtVincFoot");

                DropDownList _ddlMetodoValoracionFoot = (DropDownList)e.Item.FindControl("ddlMetodoValoracionFoot");
                DropDownList _ddlPaisVendedorCompradorFoot = (DropDownList)e.Item.FindControl("ddlPaisVendedorCompradorFoot");
                DropDownList _ddlPaisOrigenDestinoFoot = (DropDownList)e.Item.FindControl("ddlPaisOrigenDestinoFoot");

                TextBox _txtCantidadUMCFoot = (TextBox)e.Item.FindControl("txtCantidadUMCFoot");
                DropDownList _ddlUMCFoot = (DropDownList)e.Item.FindControl("ddlUMCFoot");
                TextBox _txtCantidadUMTFoot = (TextBox)e.Item.FindControl("txtCantidadUMTFoot");
                DropDownList _ddlUMTFoot = (DropDownList)e.Item.FindControl("ddlUMTFoot");

                TextBox _txtPrecioUnitarioFoot = (TextBox)e.Item.FindControl("txtPrecioUnitarioFoot");
                TextBox _txtValorComercialFoot = (TextBox)e.Item.FindControl("txtValorComercialFoot");
                TextBox _txtValorAduanaFoot = (TextBox)e.Item.FindControl("txtValorAduanaFoot");
                TextBox _txtUSDValueFoot = (TextBox)e.Item.FindControl("txtUSDValueFoot");
                TextBox _txtValorAgregadoFoot = (TextBox)e.Item.FindControl("txtValorAgregadoFoot");

                HtmlTable _tbl = (HtmlTable)e.Item.FindControl("tblFoot");
                HtmlTable _tblCrearPartida = (HtmlTable)e.Item.FindControl("tblCrearPartida");

                DropDownList _cmbFormasPago = (DropDownList)e.Item.FindControl("cmbFormasPagoFoot");

                TextBox _txtTasa = (TextBox)e.Item.FindControl("txtTasaFoot");
                TextBox _txtTotalADV = (TextBox)e.Item.FindControl("txtTotalADVFoot");
                TextBox _txtIVA = (TextBox)e.Item.FindControl("txtIVAFoot");
                TextBox _txtDTA = (TextBox)e.Item.FindControl("txtDTAFoot");
                TextBox _txtPS = (TextBox)e.Item.FindControl("txtCCFoot");
                TextBox _txtOtros = (TextBox)e.Item.FindControl("txtOtrosFoot");

                DropDownList _cmbSectores = (DropDownList)e.Item.FindControl("cmbSectoresFoot");

                HtmlInputRadioButton _radCigi_e = (HtmlInputRadioButton)e.Item.FindControl("radIGI_IGEFoot");
                HtmlInputRadioButton _radCal = (HtmlInputRadioButton)e.Item.FindControl("radALFoot");
                HtmlInputRadioButton _radCtl = (HtmlInputRadioButton)e.Item.FindControl("radTLFoot");
                HtmlInputRadioButton _radCps = (HtmlInputRadioButton)e.Item.FindControl("radPSFoot");
                HtmlInputText _txtChange = (HtmlInputText)e.Item.FindControl("txtIGI_EFoot");

                #endregion
 

                // The first checked radio wins. With none checked the type code is saved as an
                // empty string.
                string Indicador = "";
                if (_radCigi_e.Checked)
                    Indicador = "IG";
                else if (_radCal.Checked)
                    Indicador = "AL";
                else if (_radCtl.Checked)
                    Indicador = "TL";
                else if (_radCps.Checked)
                    Indicador = "PS";
                    
                
                // The fraction must already exist for country id 193. Unlike the update path, no
                // fraction is created here; an unknown number shows the FractionNotFound message.
                Fraccion _ObjFraccion = new Fraccion();
                FraccionBLL _ObjFraccionBLL = new FraccionBLL(getLoginInfo());
                _ObjFraccion.Fraccion_Number = _txtFraccionFoot.Text;
                _ObjFraccion.IdPais = 193;
                IList<Fraccion> _lstFracciones = _ObjFraccionBLL.Select(_ObjFraccion);

                if (_lstFracciones.Count > 0)
                {
                    PartidaXPedimento _Partida = new PartidaXPedimento();
                    _Partida.IdPrePedimento = IdPrepedimento;
                    // When several fractions match, the first one returned is used.
                    _Partida.IdFraccion = _lstFracciones[0].IdFraccion;
                    if (_txtDescripcionFoot.Text != null)
                        _Partida.Descripcion = _txtDescripcionFoot.Text;
                    // Blank or non-numeric numeric boxes throw FormatException. Combo values are
                    // converted directly, so a "-1" selection is saved as -1.
                    _Partida.Subdivision = Convert.ToInt32(_txtSubFoot.Text);
                    _Partida.Vinculacion = Convert.ToInt32(_txtVincFoot.Text);
                    _Partida.IdMetodoValoracion = Convert.ToInt32(_ddlMetodoValoracionFoot.SelectedValue);
                    _Partida.IdUMC = Convert.ToInt32(_ddlUMCFoot.SelectedValue);
                    _Partida.CantidadUMC = Convert.ToDecimal(_txtCantidadUMCFoot.Text);
                    _Partida.IdUMT = Convert.ToInt32(_ddlUMTFoot.SelectedValue);
                    _Partida.CantidadUMT = Convert.ToDecimal(_txtCantidadUMTFoot.Text);
                    _Partida.IdPaisVendedorComprador = Convert.ToInt32(_ddlPaisVendedorCompradorFoot.SelectedValue);
                    _Partida.IdPaisOrigenDestino = Convert.ToInt32(_ddlPaisOrigenDestinoFoot.SelectedValue);
                    // An empty customs value is saved as 0.
                    if (_txtValorAduanaFoot.Text != null && _txtValorAduanaFoot.Text != string.Empty)
                    {
                        _Partida.ValorAduana = Convert.ToDecimal(_txtValorAduanaFoot.Text);
                    }
                    else
                    {
                        _Partida.ValorAduana = 0;
                    }
                    if (_txtUSDValueFoot.Text != null)
                        _Partida.ValorUSD = Convert.ToDecimal(_txtUSDValueFoot.Text);
                    _Partida.ValorComercial = Convert.ToDecimal(_txtValorComercialFoot.Text);
                    _Partida.PrecioUnitario = Convert.ToDecimal(_txtPrecioUnitarioFoot.Text);
                    _Partida.ValorAgregado = Convert.ToDecimal(_txtValorAgregadoFoot.Text);
                    _Partida.Identificador = Indicador;
                    // Empty rate and ADV boxes become 0. Any other text must parse as decimal in
                    // the thread culture.
                    if (_txtTasa.Text != string.Empty)
                        _Partida.Tasa = Convert.ToDecimal(_txtTasa.Text);
                    else
                        _Partida.Tasa = 0;
                    _Partida.IdFormaPagoSugerida = Convert.ToInt32(_cmbFormasPago.SelectedValue);
                    if (_txtTotalADV.Text != string.Empty)
                        _Partida.ADV = Convert.ToDecimal(_txtTotalADV.Text);
                    else
                        _Partida.ADV = 0;
                    // The sector is set only for PS; other types keep the object's default
                    // IdSector.
                    if (_radCps.Checked)
                        _Partida.IdSector = Convert.ToInt32(_cmbSectores.SelectedValue);

                    PartidaXPedimentoBLL _PartidasBLL = new PartidaXPedimentoBLL(getLoginInfo());
                    // The new row is inserted through InsertPartidaXPedimentoNewRow with
                    // IdPrePedimento taken from the current page.
                    _PartidasBLL.InsertPartidaXPedimentoNewRow(_Partida);

                    // Redirects to the same URL so the grid reloads with the new row and the
                    // footer hidden again.
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    // The footer stays open, with its values, so the user can correct the fraction
                    // number.
                    lblMensajes.Visible = true;
                    lblMensajes.Text = Resources.SupplyTrack.FractionNotFound;
                }
            }

        }

        #endregion

        #region Web Methods
        /// <summary>
        /// Page method callable from client script, with session access. It creates a
        /// SupplyTrack.Formas.Prepedimento object and returns that class's getTasa result, not this
        /// page's.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static double getTasas(int index, string Identificador)
        {
            SupplyTrack.Formas.Prepedimento pag = new SupplyTrack.Formas.Prepedimento();


            return pag.getTasa(index, Identificador);
        }

        /// <summary>
        /// Web method para obtiene el ADV de la partida
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static double getADV(int IdPartida)
        {
            // ADV is the rate percentage times the customs value. For example, Tasa 15 and
            // ValorAduana 2000 give 15 × 2000 / 100 = 300. When Transferencia is not false the
            // method returns 0.
            double ADV = 0;
            PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento _objPartida = objPartidaXPedimentoBLL.Select(IdPartida);
            if (_objPartida.Transferencia == false)
            {
                // The product is computed on the decimal properties and then cast to double for
                // the JSON result.
                ADV = (double)(_objPartida.Tasa * _objPartida.ValorAduana / 100);
            }
            return ADV;
        }

        #endregion


    }
}
