/*
 * Lists, adds, edits and deletes the identifier records of one pedimento, chosen by the
 * IdPrepedimento query value, at header level or item level according to the Level query value.
 * Page_Load sets the session culture, and on the first request fills the grid, the item checklist
 * and the identifier dropdown. Later postbacks go through the button and grid handlers, which
 * write through business-layer objects and then call loadGrid so the grid is read again from the
 * database. The Level value decides which rows the grid shows, whether the item checklist appears,
 * and which branch the apply and update handlers take. Some identifier codes trigger extra writes:
 * "EB" rebuilds comments and logs the header values before and after, "PS" looks up a rate and
 * sector for the item, and "PO" uses its own insert when a company setting is on.
 */
namespace SupplyTrack.Formas
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;

    /// <summary>
    /// Code-behind for the page, built on a base page whose getLoginInfo supplies the login passed
    /// to every business object here; its Culture and IdCompany values are read directly in several
    /// handlers.
    /// </summary>
    public class IdentificadoresXPedimento : SupplyTrackPage
    {
        #region Atributos
        /// <summary>
        /// Created again on every request in Page_Load, from the resource base name stored in the
        /// AppStrings setting and the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected HtmlForm Form1;
        protected HtmlTable Table2;
        protected Button btnClear;
        protected HtmlInputButton btnClose;
        protected HtmlGenericControl divItemControls;
        protected Label lblItemTitle;
        protected LinkButton lnkSelectAll;
        /// <summary>
        /// Holds the select-all state posted back from the browser; the value "unCheck" makes
        /// Page_Load show the Select All text, and any other value shows Unselect All.
        /// clearFields(true) sets it back to "unCheck".
        /// </summary>
        protected HiddenField hdnChkUnchk;
        /// <summary>
        /// Refreshed with the login culture near the end of every Page_Load that does not throw.
        /// </summary>
        protected HiddenField hdnCulture;
        protected CheckBoxList chlItems;
        protected Label lblIdentifierCode;
        protected DropDownList ddlIdentifierCode;
        protected CompareValidator cvIdentifierCode;
        protected Label lblIdentifierDescription;
        protected Label lblIdentifierDescriptionStr;
        protected Label lblComplemento1;
        protected TextBox txtComplemento1;
        protected Label lblComplemento2;
        protected TextBox txtComplemento2;
        protected Label lblComplemento3;
        protected TextBox txtComplemento3;
        protected Button btnApply;
        protected Label lblMsg;
        protected GridView grdIdentificadores;
        protected CustomValidator cust;
        protected Button btnDelete;
        protected Label lblModifiedWarning;
        #endregion

        #region Propiedades
        /// <summary>
        /// Parsed from the query string on every access, and -1 when IdPrepedimento is absent; a
        /// non-numeric value makes int.Parse throw a FormatException.
        /// </summary>
        public int IdPedimento
        {
            get { return int.Parse(Request.QueryString["IdPrepedimento"] ?? "-1"); }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Sets the thread cultures before any other work, so the resource strings and formatting
        /// in the rest of the request follow the session culture. The first-request block runs only
        /// when the request is not a postback; on postbacks the grid, checklist and dropdown keep
        /// their contents through view state. Only validation exceptions are caught, and they are
        /// shown through the custom validator; any other exception escapes the handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CurrentCulture takes a specific culture from CreateSpecificCulture because the
                // .NET Framework does not allow a neutral culture there, while CurrentUICulture
                // accepts the session value as it stands.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);

                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // Label text persists in view state, so it is blanked on every request to keep a
                // message from an earlier postback from showing again.
                lblMsg.Text = string.Empty;
                if (!IsPostBack)
                {
                    // loadGrid runs before loadCheckList because loadGrid hides divItemControls at
                    // header level and loadCheckList makes it visible only at item level when
                    // items exist.
                    loadGrid();
                    loadCheckList();
                    loadddl();
                    lnkSelectAll.Text = Resources.SupplyTrack.SelectAll;
                    // The manual-edit warning is looked up only for a positive id; with no
                    // IdPrepedimento in the query the id is -1 and the label keeps its markup
                    // visibility.
                    if (IdPedimento > 0)
                    {
                        var ped = new PedimentoBLL(getLoginInfo());
                        var manuallyEdited = ped.WasManuallyEdited(IdPedimento);
                        lblModifiedWarning.Visible = manuallyEdited;
                    }
                }

                // Runs on postbacks too, so the link text follows the hidden value the browser
                // posted. Because this comes after the first-request block, it also decides the
                // final text on the first request: any value other than "unCheck", including an
                // empty one, shows Unselect All.
                if (hdnChkUnchk.Value == "unCheck")
                {
                    lnkSelectAll.Text = Resources.SupplyTrack.SelectAll;
                }
                else
                {
                    lnkSelectAll.Text = Resources.SupplyTrack.UnselectAll;
                }
                hdnCulture.Value = getLoginInfo().Culture;
            }
            catch (SupplyTrackValidationException ex)
            {
                // The exception message goes through getSupplyTrackErrorMessage, and marking the
                // validator invalid makes the message show in the page's validation output.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reads every identifier row of the pedimento, filters them by Level and binds the grid,
        /// then switches to a read-only view when the pedimento is closed or authorized. Every
        /// write, paging and edit-mode change calls this, so the grid always shows what is stored.
        /// For example, with Level=Header and stored rows whose ItemLevel is 0, 1 and 1, only the
        /// single level-0 row is bound.
        /// </summary>
        protected void loadGrid()
        {
            // Only the first table of the returned DataSet is used; the query value is parsed
            // again here, and the session culture is passed to the query.
            var dtData = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarIdentificadoresXPedimentoSAAIM3(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdPrepedimento"]), Session["culture"].ToString()).Tables[0];
            // With no Level value the rows are bound unfiltered and the delete button keeps its
            // current visibility.
            if (Request.QueryString["Level"] != null)
            {
                if (dtData.Rows.Count > 0)
                {
                    if (Request.QueryString["Level"] == "Header")
                    {
                        // The first two grid columns are hidden by position, so reordering the
                        // columns in the markup changes what is hidden at header level.
                        divItemControls.Visible = false;
                        this.grdIdentificadores.Columns[0].Visible = false;
                        this.grdIdentificadores.Columns[1].Visible = false;

                        // Field<int> needs ItemLevel to hold an integer; a DBNull in that column
                        // would make the cast throw InvalidCastException.
                        var filteredData = dtData.AsEnumerable().Where(myRow => myRow.Field<int>("ItemLevel") == 0);

                        // CopyToDataTable throws InvalidOperationException on an empty sequence,
                        // so the Any check guards it; when no level-0 rows match, the grid is not
                        // rebound in this branch.
                        if (filteredData.Any())
                        {
                            grdIdentificadores.DataSource = filteredData.CopyToDataTable();
                            grdIdentificadores.DataBind();
                        }
                    }
                    else
                    {
                        // Any Level other than "Header", including "Item", is treated as item
                        // level and shows only rows whose ItemLevel is 1.
                        var filteredData = dtData.AsEnumerable().Where(myRow => myRow.Field<int>("ItemLevel") == 1);
                        if (filteredData.Any())
                        {
                            grdIdentificadores.DataSource = filteredData.CopyToDataTable();
                            grdIdentificadores.DataBind();
                            btnDelete.Visible = true;
                        }
                        else
                        {

                            // An empty list rebinds the grid with no rows, which clears any rows
                            // held in view state and shows the grid's empty state instead.
                            grdIdentificadores.DataSource = new List<IdentificadoresXPedimento>();
                            grdIdentificadores.DataBind();
                            btnDelete.Visible = false;
                        }
                    }
                }
                else
                {
                    // No Records
                    grdIdentificadores.DataSource = dtData;
                    // dtData has no rows here, so this binding also shows the empty grid.
                    grdIdentificadores.DataBind();
                    btnDelete.Visible = false;
                }
            }
            else
            {
                grdIdentificadores.DataSource = dtData;
                grdIdentificadores.DataBind();
            }

            // Runs after every binding, whatever the Level. A status of 'C', or the Cerrado or
            // Autorizado flag, hides columns 7 and 8 together with the apply and delete buttons;
            // column 8 is the one whose chkIdentifier checkbox btnDelete_Click reads.
            SupplyTrack.BLL.PedimentoBLL otraLogica = new SupplyTrack.BLL.PedimentoBLL(getLoginInfo());
            Pedimento pedimentoDB = otraLogica.Select(IdPedimento);
            if (pedimentoDB.Estatus == 'C' || pedimentoDB.Cerrado || pedimentoDB.Autorizado)
            {
                grdIdentificadores.Columns[7].Visible = false;
                grdIdentificadores.Columns[8].Visible = false;
                btnApply.Visible = false;
                btnDelete.Visible = false;

            }

        }

        /// <summary>
        /// Fills the item checklist only when Level is exactly "Item". Each item's text becomes its
        /// NumeroPartida, " / ", and the fraction text returned for it; for example, item 3 shows
        /// as "3 / " followed by that text.
        /// </summary>
        protected void loadCheckList()
        {
            if (Request.QueryString["Level"] != null)
            {
                if (Request.QueryString["Level"] == "Item")
                {
                    SupplyTrack.BLL.PartidaXPedimentoBLL partidaxpedimentoBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(getLoginInfo());
                    IList<SupplyTrack.Objects.PartidaXPedimento> oPartidaxPedimento = new List<PartidaXPedimento>();
                    // The empty list created above is replaced by the list the business object
                    // returns.
                    oPartidaxPedimento = partidaxpedimentoBLL.SelectPartidasXPedimentobyIdPedimento(this.IdPedimento);

                    if (oPartidaxPedimento.Count > 0)
                    {
                        string desc = string.Empty;
                        foreach (var item in oPartidaxPedimento)
                        {

                            // One business call per item, so the number of lookups grows with the
                            // item count.
                            desc = partidaxpedimentoBLL.SelectFraccionesIdPartidas(item);
                            item.Descripcion = item.NumeroPartida + " / " + desc;
                        }

                        // The item controls become visible only when the pedimento has at least
                        // one item; otherwise they keep the visibility they already had.
                        divItemControls.Visible = true;
                        chlItems.DataSource = oPartidaxPedimento;
                        chlItems.DataBind();
                    }
                }
            }
        }

        /// <summary>
        /// The dropdown gets the identifier list with the "(---)" entry at position 0, whose value
        /// -1 is what clearFields resets to and what the apply handler rejects.
        /// </summary>
        protected void loadddl()
        {
            ddlIdentifierCode.DataSource = lstIdentificadores();
            ddlIdentifierCode.DataBind();
        }

        /// <summary>
        /// Resets the entry fields; with chl true it also unchecks every item and sets the
        /// select-all link and hidden state back to Select All. btnClear passes true, while
        /// btnApply passes false, so the checked items stay selected after an apply.
        /// </summary>
        protected void clearFields(bool chl)
        {
            // Setting SelectedValue to "-1" depends on the "(---)" entry that lstIdentificadores
            // inserts into the bound list.
            ddlIdentifierCode.SelectedValue = "-1";
            lblIdentifierDescriptionStr.Text = string.Empty;
            txtComplemento1.Text = string.Empty;
            txtComplemento2.Text = string.Empty;
            txtComplemento3.Text = string.Empty;

            if (chl)
            {
                hdnChkUnchk.Value = "unCheck";
                lnkSelectAll.Text = Resources.SupplyTrack.SelectAll;
                foreach (ListItem item in chlItems.Items)
                {
                    item.Selected = false;
                }
            }
        }
        #endregion

        #region Métodos web form designer generated code

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent has an empty body, so the call above attaches no handlers before
            // base initialization runs.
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

        #region Eventos
        /// <summary>
        /// Clears the entry fields and the item selections without touching the database.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            clearFields(true);
        }

        /// <summary>
        /// Builds one identifier record from the entry fields and saves it. At header level it
        /// checks the Complemento2 length and the identifier choice, refuses a duplicate and
        /// inserts with no item. At item level it repeats the duplicate check and insert for every
        /// checked item, runs the EB and PS follow-ups, and gathers the item numbers of duplicates
        /// into a single message. It ends by clearing the fields, keeping the checked items, and
        /// reloading the grid.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            SupplyTrack.BLL.IdentificadoresXPedimentoBLL IXPBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());
            SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());
            SupplyTrack.Objects.IdentificadoresPedimento oIXP = new SupplyTrack.Objects.IdentificadoresPedimento();
            IList<SupplyTrack.Objects.IdentificadoresPedimento> oIXPList = new List<SupplyTrack.Objects.IdentificadoresPedimento>();
            IList<int> partidasRepetidas = new List<int>();

            oIXP.IdPrepedimento = this.IdPedimento;
            // The "(---)" entry converts to -1, which the header branch rejects before saving.
            oIXP.IdIdentificador = Convert.ToInt32(this.ddlIdentifierCode.SelectedValue);
            oIXP.Identificador = this.ddlIdentifierCode.SelectedItem.Text;
            oIXP.Complemento1 = this.txtComplemento1.Text.Trim();
            oIXP.Complemento2 = this.txtComplemento2.Text.Trim();
            oIXP.Complemento3 = this.txtComplemento3.Text.Trim();
            oIXP.Origen = 'F';

            // Only the exact value "Header" takes this branch; any other Level, or none, takes the
            // item branch.
            if (Request.QueryString["Level"] == "Header")
            {
                // Count() on a string counts its characters, the same as Length; for example, a
                // 31-character Complemento2 shows the limit message and nothing is saved.
                if (oIXP.Complemento2.Count() > 30)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Resources.LogMessages.MaxComplemento2;
                }
                else
                {
                    if (oIXP.IdIdentificador < 0)
                    {
                        lblMsg.Visible = true;
                        lblMsg.Text = Resources.SupplyTrack.SelectItemIdentifier;
                    }
                    else
                    {
                        // A null IdPartida marks a header-level record, and the duplicate check
                        // then looks for a matching header record; any match blocks the insert.
                        oIXP.IdPartida = null;
                        oIXPList = IXPBLL.ValidateIXPExist(oIXP);
                        if (oIXPList.Count == 0)
                        {
                            IXPBLL.InsertIdentificadoresXPedimento(oIXP);
                        }
                        else
                        {
                            lblMsg.Visible = true;
                            lblMsg.Text = Resources.SupplyTrack.ItemLevelIdentifier;
                        }
                    }
                }
            }
            else
            {
                // One record object is reused for all checked items, with only IdPartida changed
                // between iterations.
                foreach (System.Web.UI.WebControls.ListItem chkItem in chlItems.Items)
                {
                    if (chkItem.Selected)
                    {
                        int idPartida = Convert.ToInt32(chkItem.Value);
                        // The company setting is read again for each checked item, with the same
                        // company every time.
                        bool agregarComplementosPO = settingsBLL.SelectAgregarComplementosIdentificadorPO(getLoginInfo().IdCompany);

                        oIXP.IdPartida = idPartida;
                        oIXPList = IXPBLL.ValidateIXPExist(oIXP);

                        if (oIXPList.Count == 0)
                        {
                            // The header values are read before the insert so the EB log can show
                            // each value before and after; they are read for every insert, though
                            // only the EB branch uses them.
                            var originalHeader = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPedimento);
                            // A "PO" identifier on a real item, with the company setting on, goes
                            // to its own insert; this is the same case in which
                            // ddlIdentificador_SelectedIndexChanged disables the three complement
                            // boxes.
                            if (idPartida > 0 && oIXP.Identificador == "PO" && agregarComplementosPO)
                            {
                                IXPBLL.InsertaIdentificadorPO(oIXP);
                            }
                            else
                            {
                                IXPBLL.InsertIdentificadoresXPedimento(oIXP);
                            }

                            // After an EB insert the comments are rebuilt and the header is read
                            // again. The log then pairs each value, giving text such as "VC:
                            // 100->120", so the header change caused by the insert is recorded.
                            if (oIXP.Identificador == "EB")
                            {
                                AgregarComentariosIdentificadoresXPedimento(getLoginInfo().IdCompany, idPartida, oIXP.IdPrepedimento);
                                var recalculatedHeader = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPedimento);
                                var logAction = new LogActionBLL(getLoginInfo());

                                var message = "Valores en encabezado modificados por insertar EB VC: " + originalHeader.ValorComercial + "->" + recalculatedHeader.ValorComercial + " VA: " + originalHeader.ValorAduana + "->" + recalculatedHeader.ValorAduana + " VUSD: " + originalHeader.ValorUSD + "->" + recalculatedHeader.ValorUSD;
                                logAction.InsertLogAction(3, message, IdPedimento);
                            }

                            // For a "PS" identifier the item's fraction and Complemento1 select a
                            // rate and sector. When the lookup finds one, both item records are
                            // updated; when it returns null, nothing further is changed.
                            if (idPartida > 0 && oIXP.Identificador == "PS")
                            {
                                SupplyTrack.Objects.LoginInfo login = getLoginInfo();
                                SupplyTrack.BLL.FraccionBLL fraccionBLL = new SupplyTrack.BLL.FraccionBLL(login);
                                SupplyTrack.BLL.DetallePedimentoBLL partidaBLL = new SupplyTrack.BLL.DetallePedimentoBLL(login);
                                SupplyTrack.BLL.PartidaXPedimentoBLL cpartidaBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(login);
                                SupplyTrack.Objects.FraccionTasa fraccionTasa = new SupplyTrack.Objects.FraccionTasa();
                                SupplyTrack.Objects.FraccionTasa fraccionTasaNew = new SupplyTrack.Objects.FraccionTasa();
                                SupplyTrack.Objects.DetallePedimento partida = new SupplyTrack.Objects.DetallePedimento();
                                SupplyTrack.Objects.PartidaXPedimento cpartida = new SupplyTrack.Objects.PartidaXPedimento();
                                SupplyTrack.Objects.Fraccion oFraccion = new SupplyTrack.Objects.Fraccion();

                                cpartida = cpartidaBLL.Select(idPartida);
                                fraccionTasa.Complemento1 = oIXP.Complemento1;
                                fraccionTasa.IdFraccion = cpartida.IdFraccion;

                                fraccionTasaNew = fraccionBLL.SelectTasaIdSectorByComplemento1IdFraccion(fraccionTasa);
                                // A fresh object is used so the update carries only IdPartida,
                                // Identificador, Tasa and IdSector, with every other field left at
                                // its default.
                                cpartida = new SupplyTrack.Objects.PartidaXPedimento();
                                if (fraccionTasaNew != null)
                                {
                                    cpartida.IdPartida = idPartida;
                                    cpartida.Identificador = oIXP.Identificador;
                                    cpartida.Tasa = Convert.ToDecimal(fraccionTasaNew.Tasa);
                                    cpartida.IdSector = fraccionTasaNew.IdSector;
                                    cpartidaBLL.UpdateIdentificadorTasaSectorByIdPartida(cpartida);
                                    partida.IdPartida = idPartida;
                                    // Only the first character of the code is stored in the detail
                                    // record, so "PS" becomes 'P'.
                                    partida.Identificador = char.Parse(oIXP.Identificador.Substring(0, 1));
                                    partida.Tasa = fraccionTasaNew.Tasa;
                                    partida.IdSector = fraccionTasaNew.IdSector;
                                    partidaBLL.UpdateIdentificadorTasaSectorDetalle(partida);
                                }
                            }
                        }
                        else
                        {
                            // Records the item number of the first matching stored record;
                            // GetValueOrDefault turns a null item id into 0 before the lookup.
                            partidasRepetidas.Add(new SupplyTrack.BLL.PartidaXPedimentoBLL(getLoginInfo()).Select(oIXPList[0].IdPartida.GetValueOrDefault()).NumeroPartida);
                        }
                    }
                }
            }

            // Duplicates are reported together after the loop; for example, duplicates on items 2
            // and 5 fill the message placeholder with "2,5".
            if (partidasRepetidas.Count > 0)
            {
                string plist = String.Join(",", partidasRepetidas.ToArray());

                lblMsg.Visible = true;
                lblMsg.Text = string.Format(Resources.SupplyTrack.ItemLevelIdentifier, plist);
            }
            // The fields are cleared and the grid reloaded even when the input was rejected.
            clearFields(false);
            loadGrid();
        }

        /// <summary>
        /// Deletes every grid row whose checkbox is ticked. For each one it reads the header
        /// values, removes the EB comments if the stored record is EB, physically deletes the
        /// record, reads the header again and logs the before and after values. The grid is
        /// reloaded once at the end.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.grdIdentificadores.Rows.Count; i++)
            {
                // A missing chkIdentifier control would make this cast fail; the control is
                // expected in column 8, the same column loadGrid hides for closed pedimentos.
                CheckBox chkIdentifier = (CheckBox)this.grdIdentificadores.Rows[i].Cells[8].FindControl("chkIdentifier");

                if (chkIdentifier.Checked)
                {

                    var originalHeader = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPedimento);

                    var identificadoresBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());
                    // DataKeys and Rows both cover only the current page, so the same index i
                    // refers to the same record in each; IdIdentificadoresXPedimento must be
                    // listed among the grid's data key names.
                    int IdIdentificadorXPedimento = (int)this.grdIdentificadores.DataKeys[i].Values["IdIdentificadoresXPedimento"];
                    SupplyTrack.Objects.IdentificadoresPedimento IdentificadorXPedimento = new SupplyTrack.Objects.IdentificadoresPedimento();
                    // The whole stored record is loaded before deletion because the EB comment
                    // removal takes the record, not just its id.
                    IdentificadorXPedimento = identificadoresBLL.SelectIdentificadoresXPedimentoById(IdIdentificadorXPedimento);


                    // The EB test reads the stored record, so it must run before PhysicalDelete
                    // removes it.
                    if (identificadoresBLL.SelectIsEBIdentificadoresXPedimento(IdIdentificadorXPedimento))
                    {
                        identificadoresBLL.DeleteComentarioEBIdentificadoresXPedimento(IdentificadorXPedimento);
                    }
                    identificadoresBLL.PhysicalDelete(IdIdentificadorXPedimento);


                    var recalculatedHeader = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPedimento);
                    var logAction = new LogActionBLL(getLoginInfo());

                    var message = "Valores en encabezado modificados por eliminar EB VC: " + originalHeader.ValorComercial + "->" + recalculatedHeader.ValorComercial + " VA: " + originalHeader.ValorAduana + "->" + recalculatedHeader.ValorAduana + " VUSD: " + originalHeader.ValorUSD + "->" + recalculatedHeader.ValorUSD;
                    logAction.InsertLogAction(3, message, IdPedimento);
                }
            }
            loadGrid();
        }

        /// <summary>
        /// The page index is set before loadGrid queries and rebinds, so the new page shows current
        /// data.
        /// </summary>
        protected void grdIdentificadores_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdIdentificadores.PageIndex = e.NewPageIndex;
            loadGrid();
        }

        /// <summary>
        /// Puts a row into edit mode and preselects its item and identifier dropdowns from the
        /// stored record. The grid has to be rebound with EditIndex set first, because the
        /// edit-template dropdowns that FindControl looks up exist only after that binding. The
        /// footer is hidden while a row is being edited.
        /// </summary>
        protected void grdIdentificadores_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.grdIdentificadores.EditIndex = e.NewEditIndex;
            this.grdIdentificadores.ShowFooter = false;
            loadGrid();

            //Identificador Items
            int IdEditIdentifier = (int)this.grdIdentificadores.DataKeys[e.NewEditIndex].Values["IdIdentificadoresXPedimento"];
            SupplyTrack.BLL.IdentificadoresXPedimentoBLL identifierBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());
            SupplyTrack.Objects.IdentificadoresPedimento ident = new SupplyTrack.Objects.IdentificadoresPedimento();
            ident = identifierBLL.SelectIdentificadoresXPedimentoById(IdEditIdentifier);

            DropDownList ddlItemLevel = (DropDownList)this.grdIdentificadores.Rows[e.NewEditIndex].FindControl("ddlItemLevel");
            // Convert.ToString of a null IdPartida, as on a header-level record, gives an empty
            // string, and that empty string is what gets selected.
            ddlItemLevel.SelectedValue = Convert.ToString(ident.IdPartida);

            // This local variable hides the page field of the same name; it refers to the row's
            // ddlIdentificador, not the entry dropdown.
            DropDownList ddlIdentifierCode = (DropDownList)this.grdIdentificadores.Rows[e.NewEditIndex].FindControl("ddlIdentificador");
            ddlIdentifierCode.SelectedValue = Convert.ToString(ident.IdIdentificador);
        }

        /// <summary>
        /// Saves an edited row. The EB status is read from the stored record before anything
        /// changes, and the new values come from the edit-template controls. At header level the
        /// input is checked and the record updated with no item. At item level the old EB comments
        /// are removed, duplicates are checked, and the record is updated, followed by the EB
        /// rebuild and log and the PS rate update. Edit mode is then always closed and the grid
        /// reloaded.
        /// </summary>
        protected void grdIdentificadores_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            SupplyTrack.BLL.IdentificadoresXPedimentoBLL IXPBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());
            SupplyTrack.Objects.IdentificadoresPedimento oIXP = new SupplyTrack.Objects.IdentificadoresPedimento();

            int index = e.RowIndex;

            // isEB reflects the identifier code as stored before this update, so the old EB
            // comments are removed even when the row is changed to another code.
            bool isEB = IXPBLL.SelectIsEBIdentificadoresXPedimento((int)this.grdIdentificadores.DataKeys[index].Values["IdIdentificadoresXPedimento"]);
            int idIdentificado = (int)this.grdIdentificadores.DataKeys[index].Values["IdIdentificadoresXPedimento"];
            oIXP.IdIdentificadoresXPedimento = idIdentificado;
            oIXP.IdPrepedimento = this.IdPedimento;

            int idPartida = Convert.ToInt32(((DropDownList)this.grdIdentificadores.Rows[index].FindControl("ddlItemLevel")).SelectedValue);
            int id = Convert.ToInt32(((DropDownList)this.grdIdentificadores.Rows[index].FindControl("ddlIdentificador")).SelectedValue);
            oIXP.IdIdentificador = id;
            // ListItem.ToString returns the item's Text, so Identifier gets the code shown in the
            // dropdown rather than its value.
            string Identifier = Convert.ToString(((DropDownList)this.grdIdentificadores.Rows[index].FindControl("ddlIdentificador")).SelectedItem);
            oIXP.Identificador = Identifier;
            TextBox txtComplemento1 = (TextBox)this.grdIdentificadores.Rows[index].FindControl("txtComplemento1");
            oIXP.Complemento1 = txtComplemento1.Text.Trim();
            TextBox txtComplemento2 = (TextBox)this.grdIdentificadores.Rows[index].FindControl("txtComplemento2");
            oIXP.Complemento2 = txtComplemento2.Text.Trim();
            TextBox txtComplemento3 = (TextBox)this.grdIdentificadores.Rows[index].FindControl("txtComplemento3");
            oIXP.Complemento3 = txtComplemento3.Text.Trim();
            oIXP.Origen = 'F';

            if (Request.QueryString["Level"] == "Header")
            {
                // The same 30-character limit on Complemento2 applies as in the apply handler.
                if (oIXP.Complemento2.Count() > 30)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Resources.LogMessages.MaxComplemento2;
                }
                else
                {
                    if (oIXP.IdIdentificador < 0)
                    {
                        lblMsg.Visible = true;
                        lblMsg.Text = Resources.SupplyTrack.SelectItemIdentifier;
                    }
                    else
                    {
                        oIXP.IdPartida = null;
                        IXPBLL.Update(oIXP);
                    }
                }
            }
            else
            {
                // The "(---)" entry in either dropdown gives -1, which stops the save.
                if (idPartida < 0 || oIXP.IdIdentificador < 0)
                {
                    lblMsg.Visible = true;
                    lblMsg.Text = Resources.SupplyTrack.SelectItemIdentifier;
                }
                else
                {
                    oIXP.IdPartida = idPartida;

                    if (isEB)
                    {
                        // This runs before the duplicate check below, so the old EB comments are
                        // removed whether or not the update goes ahead.
                        IXPBLL.DeleteComentarioEBIdentificadoresXPedimento(oIXP);
                    }
                    SupplyTrack.Objects.IdentificadoresPedimento currentIXPFromDB = IXPBLL.SelectIdentificadoresXPedimentoById(idIdentificado);

                    // The list of matches can include the record being edited; the branch below
                    // tells that case apart from a real duplicate.
                    IList<SupplyTrack.Objects.IdentificadoresPedimento> oIXPList = IXPBLL.ValidateIXPExist(oIXP);
                    bool HasBeenModified = false;
                    if (oIXPList.Count == 0)
                    {
                        // The header values are read just before the update so the EB log can pair
                        // each value with its recalculated one.
                        var originalHeader = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPedimento);
                        IXPBLL.Update(oIXP);

                        if (oIXP.Identificador == "EB")
                        {
                            AgregarComentariosIdentificadoresXPedimento(getLoginInfo().IdCompany, idPartida, oIXP.IdPrepedimento);
                            var recalculatedHeader = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(IdPedimento);
                            var logAction = new LogActionBLL(getLoginInfo());
                            var message = "Valores en encabezado modificados por actualizar EB VC: " + originalHeader.ValorComercial + "->" + recalculatedHeader.ValorComercial + " VA: " + originalHeader.ValorAduana + "->" + recalculatedHeader.ValorAduana + " VUSD: " + originalHeader.ValorUSD + "->" + recalculatedHeader.ValorUSD;
                            logAction.InsertLogAction(3, message, IdPedimento);
                        }
                    }
                    else
                    {
                        // A match carrying the edited record's own id lets the update go ahead.
                        // For example, editing record 42 when the matches are {42} updates it;
                        // when the matches are only {17}, the duplicate message is shown with the
                        // item number.
                        foreach (var modifiedidentifier in oIXPList)
                        {
                            if (modifiedidentifier.IdIdentificadoresXPedimento == idIdentificado)
                            {
                                IXPBLL.Update(oIXP);
                                HasBeenModified = true;
                            }
                        }

                        if (!HasBeenModified)
                        {
                            lblMsg.Visible = true;
                            lblMsg.Text = string.Format(Resources.SupplyTrack.ItemLevelIdentifier, new SupplyTrack.BLL.PartidaXPedimentoBLL(getLoginInfo()).Select(idPartida).NumeroPartida);
                        }
                    }

                    // The PS rate and sector update runs only when the record was saved, either
                    // because nothing matched or because the edited record itself was the match.
                    if ((oIXP.IdPartida != null && (int)oIXP.IdPartida > 0) && oIXP.Identificador == "PS" && (oIXPList.Count == 0 || HasBeenModified))
                    {
                        SupplyTrack.Objects.LoginInfo login = getLoginInfo();

                        SupplyTrack.BLL.FraccionBLL fraccionBLL = new SupplyTrack.BLL.FraccionBLL(login);
                        SupplyTrack.BLL.DetallePedimentoBLL partidaBLL = new SupplyTrack.BLL.DetallePedimentoBLL(login);
                        SupplyTrack.BLL.PartidaXPedimentoBLL cpartidaBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(login);
                        SupplyTrack.Objects.FraccionTasa fraccionTasa = new SupplyTrack.Objects.FraccionTasa();
                        SupplyTrack.Objects.FraccionTasa fraccionTasaNew = new SupplyTrack.Objects.FraccionTasa();
                        SupplyTrack.Objects.DetallePedimento partida = new SupplyTrack.Objects.DetallePedimento();
                        SupplyTrack.Objects.PartidaXPedimento cpartida = new SupplyTrack.Objects.PartidaXPedimento();
                        SupplyTrack.Objects.Fraccion oFraccion = new SupplyTrack.Objects.Fraccion();

                        cpartida = cpartidaBLL.Select((int)oIXP.IdPartida);
                        fraccionTasa.Complemento1 = oIXP.Complemento1;
                        fraccionTasa.IdFraccion = cpartida.IdFraccion;
                        fraccionTasaNew = fraccionBLL.SelectTasaIdSectorByComplemento1IdFraccion(fraccionTasa);
                        cpartida = new SupplyTrack.Objects.PartidaXPedimento();
                        if (fraccionTasaNew != null)
                        {
                            cpartida.IdPartida = (int)oIXP.IdPartida;
                            cpartida.Identificador = oIXP.Identificador;
                            cpartida.Tasa = Convert.ToDecimal(fraccionTasaNew.Tasa);
                            cpartida.IdSector = fraccionTasaNew.IdSector;
                            cpartidaBLL.UpdateIdentificadorTasaSectorByIdPartida(cpartida);
                            partida.IdPartida = (int)oIXP.IdPartida;
                            // As in the apply handler, only the first character of "PS", 'P', is
                            // stored in the detail record.
                            partida.Identificador = char.Parse(oIXP.Identificador.Substring(0, 1));
                            partida.Tasa = fraccionTasaNew.Tasa;
                            partida.IdSector = fraccionTasaNew.IdSector;
                            partidaBLL.UpdateIdentificadorTasaSectorDetalle(partida);
                        }
                    }

                }

            }

            // Edit mode is left even when the input was rejected, so the values typed into the row
            // are lost when the grid reloads.
            grdIdentificadores.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// Leaves edit mode without saving and rebinds the grid from the database.
        /// </summary>
        protected void grdIdentificadores_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdIdentificadores.EditIndex = -1;
            loadGrid();
        }

        /// <summary>
        /// Loads the identifier list with the argument -1 and puts a "(---)" entry with
        /// IdIdentificador -1 at position 0; that -1 is the no-choice value the apply and update
        /// handlers reject.
        /// </summary>
        public IList<SupplyTrack.Objects.IdentificadoresPedimento> lstIdentificadores()
        {
            int Identificador = -1;

            SupplyTrack.BLL.IdentificadoresXPedimentoBLL oIXPBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());
            IList<SupplyTrack.Objects.IdentificadoresPedimento> oIdentificadores = new List<SupplyTrack.Objects.IdentificadoresPedimento>();
            oIdentificadores = oIXPBLL.SelectAllIdentificadores(Identificador);

            SupplyTrack.Objects.IdentificadoresPedimento newIdentificador = new SupplyTrack.Objects.IdentificadoresPedimento();
            newIdentificador.Identificador = "(---)";
            newIdentificador.IdIdentificador = -1;
            oIdentificadores.Insert(0, newIdentificador);

            return oIdentificadores;
        }

        /// <summary>
        /// Returns the pedimento's items as ID and Value pairs with a leading "(---)" entry whose
        /// ID is -1, the value RowUpdating treats as no item chosen.
        /// </summary>
        public IList<ObjectWS> lstPartidasXPedimentos()
        {
            SupplyTrack.BLL.PartidaXPedimentoBLL partidaxpedimentoBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(getLoginInfo());
            IList<ObjectWS> oPartidaxPedimento = new List<ObjectWS>();
            oPartidaxPedimento = partidaxpedimentoBLL.SelectPartidasbyIdPedimentoPartidas(this.IdPedimento);

            ObjectWS newobjectWS = new ObjectWS();
            newobjectWS.Value = "(---)";
            newobjectWS.ID = -1;
            oPartidaxPedimento.Insert(0, newobjectWS);

            return oPartidaxPedimento;
        }

        /// <summary>
        /// Shows the fraction text of the item picked in a grid row's item dropdown, writing it
        /// into that row's lblHTSCode label.
        /// </summary>
        protected void ddlPartida_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlItemLevel = (DropDownList)sender;
            // Parent.Parent reaches the GridViewRow only while the dropdown sits directly in a
            // template field's cell; wrapping it in another container would break this cast.
            GridViewRow gvRow = (GridViewRow)ddlItemLevel.Parent.Parent;
            int index = gvRow.RowIndex;

            string Fraccion = string.Empty;

            Label lblHTSCode = (Label)this.grdIdentificadores.Rows[index].FindControl("lblHTSCode");
            int idPartida = Convert.ToInt32(((DropDownList)this.grdIdentificadores.Rows[index].FindControl("ddlItemLevel")).SelectedValue);

            SupplyTrack.BLL.PartidaXPedimentoBLL partidaxpedimentoBLL = new SupplyTrack.BLL.PartidaXPedimentoBLL(getLoginInfo());
            SupplyTrack.Objects.PartidaXPedimento oPartidaxPedimento = new SupplyTrack.Objects.PartidaXPedimento();
            oPartidaxPedimento.IdPartida = idPartida;
            // The lookup runs for the "(---)" entry too, with IdPartida -1.
            Fraccion = partidaxpedimentoBLL.SelectFraccionesIdPartidas(oPartidaxPedimento);
            lblHTSCode.Text = Fraccion;
        }

        /// <summary>
        /// Shows the description of the identifier picked in the entry dropdown. For "PO" with the
        /// company setting on it disables the three complement boxes, and it enables them for any
        /// other code. For the "(---)" entry the description is cleared and the boxes keep their
        /// current state.
        /// </summary>
        protected void ddlIdentificador_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Descripcion = string.Empty;
            int Identificador = Convert.ToInt32(this.ddlIdentifierCode.SelectedValue);
            SupplyTrack.BLL.IdentificadoresXPedimentoBLL IXPBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());
            SupplyTrack.BLL.SettingsBLL settingsBLL = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());

            IList<SupplyTrack.Objects.IdentificadoresPedimento> oIdentificador = new List<SupplyTrack.Objects.IdentificadoresPedimento>();
            // The lookup runs even for the -1 placeholder, but its result is used only when the id
            // is positive.
            oIdentificador = IXPBLL.SelectAllIdentificadores(Identificador);
            bool agregarComplementosPO = settingsBLL.SelectAgregarComplementosIdentificadorPO(getLoginInfo().IdCompany);
            if (Identificador > 0)
            {
                // When the lookup returns several rows, the last row's description and enable
                // state are the ones that remain.
                foreach (var item in oIdentificador)
                {
                    Descripcion = item.Descripcion;
 

                    if (item.Identificador == "PO" && agregarComplementosPO)
                    {
                        txtComplemento1.Enabled = txtComplemento2.Enabled = txtComplemento3.Enabled = false;
                    }
                    else
                    {
                        txtComplemento1.Enabled = txtComplemento2.Enabled = txtComplemento3.Enabled = true;
                    }
                }


            }
            lblIdentifierDescriptionStr.Text = Descripcion;
        }

        /// <summary>
        /// Grid-row version of the description lookup: it writes to the row's lblDescripcion label
        /// and does not change whether any box is enabled.
        /// </summary>
        protected void ddlIdentificadorGrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlIdentificadorItem = (DropDownList)sender;
            GridViewRow gvRow = (GridViewRow)ddlIdentificadorItem.Parent.Parent;
            int index = gvRow.RowIndex;
            string Descripcion = string.Empty;

            Label lbldescrip = (Label)this.grdIdentificadores.Rows[index].FindControl("lblDescripcion");
            // The value is read from the row's own dropdown, found again through the row index,
            // not from the page-level entry dropdown.
            int ddlIden = Convert.ToInt32(((DropDownList)this.grdIdentificadores.Rows[index].FindControl("ddlIdentificador")).SelectedValue);

            SupplyTrack.BLL.IdentificadoresXPedimentoBLL IXPBLL = new SupplyTrack.BLL.IdentificadoresXPedimentoBLL(getLoginInfo());

            IList<SupplyTrack.Objects.IdentificadoresPedimento> oIdentificador = new List<SupplyTrack.Objects.IdentificadoresPedimento>();

            oIdentificador = IXPBLL.SelectAllIdentificadores(ddlIden);

            if (ddlIden > 0)
            {
                foreach (var item in oIdentificador)
                {
                    Descripcion = item.Descripcion;
                }


            }
            lbldescrip.Text = Descripcion;
        }

        /// <summary>
        /// Rebuilds the EB comments for one item. Only the first two letters of the login culture
        /// are passed, for example "es-MX" becomes "es"; a culture string shorter than two
        /// characters would make Substring throw.
        /// </summary>
        private void AgregarComentariosIdentificadoresXPedimento(int IdCompania, int IdPartida, int IdPedimento)
        {
            string ConnString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AgregarComentariosIdentificadoresXPedimento(ConnString, IdCompania, IdPartida, IdPedimento, getLoginInfo().Culture.Substring(0, 2));
        }


        /// <summary>
        /// For data rows only, turns the Fraccion hyperlink into a script link that opens the
        /// fraction popup in an 800 by 600 window, with the link's text passed as the Fraccion
        /// query value.
        /// </summary>
        protected void grdIdentificadores_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) //if row is datarow type
            { 
                var lbtn = (HyperLink)e.Row.FindControl("Fraccion");
                // Rows built without the Fraccion control, such as those where the template omits
                // it, are skipped.
                if (lbtn != null)
                {
                    string Fracciones = lbtn.Text;
                    lbtn.NavigateUrl = "javascript:var w =window.open('../web/forms/Pop_Fracciones.aspx?Fraccion=" + Fracciones + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                }
            }
        }
        #endregion

    }

}
