/*
 * Builds, edits, prints and releases a document list (folio) made of customs pedimentos and their
 * containers or invoices. The user picks a customs office, patent, carrier and operation type,
 * checks pedimentos in one list, then checks container or invoice rows in a second list, and
 * btnApply_Click saves the header and rebuilds the detail rows. The chosen pedimento ids travel
 * between postbacks as a comma string in ViewState, and Session["EditHeader"] marks that the
 * header dialog already deleted the old details. GenerateDataSource and GeneraDataSet feed the
 * Crystal report through one stored procedure, reading the document id from the idListDoc query
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using System.Globalization;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.CustomAttribute;
using SupplyTrack.Db.IBatisMapper.Finder;
using System.Drawing.Printing;
using System.Drawing;

namespace SupplyTrack.WEB.Controls
{
    /// <summary>
    /// Report user control that fills the header, pedimento and container check lists and supplies
    /// the data set, parameters, path and format the ReportControl base uses to render
    /// RelacionDocumentos.rpt.
    /// </summary>
    public class ReportRelacionDocumentos : ReportControl
    {
        #region Protected controls
        protected HtmlGenericControl lblTitulo;
        protected System.Web.UI.WebControls.Button btnPrint;
        /// <summary> 
        /// Boton de busqueda utilizado.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearch;
        /// <summary> 
        /// Boton de creacion de reporte nuevo utilizado. Utilizado
        /// </summary>
        protected System.Web.UI.WebControls.Button btnNew;
        protected System.Web.UI.WebControls.Button btnNewSearch;
        protected System.Web.UI.WebControls.Label Label1;
        /// <summary>
        /// Folio of the document list; print, delete and the release-date update all find the
        /// stored document by this text, so it must match a saved folio exactly.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtFolio;
        protected System.Web.UI.WebControls.Label lblInvoiceNumberAuto;
        protected System.Web.UI.WebControls.Label lblFolioConfiguration;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdAutogenerate;
        /// <summary>
        /// When checked and the folio is empty, btnApply_Click asks ListDocumentBLL for a generated
        /// number instead of using the typed folio.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBox chkAutogenerate;
        protected SupplyTrack.WEB.UserControls.DateTimePicker dtpFechaEmision;
        protected System.Web.UI.WebControls.DropDownList ddlPatente;
        protected System.Web.UI.WebControls.CompareValidator cmpddlPatente;
        protected System.Web.UI.WebControls.Label Label2;
        /// <summary>
        /// Carrier picker; its valueID is parsed with Int32.Parse in several places, so an empty or
        /// non-numeric value throws FormatException there, while "0" means no carrier on save.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd aTxtCarrier;
        protected System.Web.UI.WebControls.DropDownList ddlAduanaDespacho;
        protected System.Web.UI.WebControls.CompareValidator cmpddlAduanaDespacho;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label lblCAAT;
        protected System.Web.UI.WebControls.Label lblOperationType;
        protected System.Web.UI.WebControls.RadioButton radTipoOperacionImpo;
        protected System.Web.UI.WebControls.RadioButton radTipoOperacionExpo;
        protected System.Web.UI.WebControls.Button btnSearchDetails;
        protected System.Web.UI.WebControls.Button btnEditHeader;
        protected System.Web.UI.WebControls.Label lblError;
        /// <summary>
        /// Confirmation dialog for header editing; continuing deletes the stored detail rows at
        /// once, before anything new is saved.
        /// </summary>
        protected DrameTec.Window.Dialog dlgEditHeader;
        protected System.Web.UI.WebControls.Button btnContinueEdit;
        protected System.Web.UI.WebControls.Button btnCancelEdit;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divPedimentos;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.PlaceHolder phPedimentos;
        /// <summary>
        /// Pedimento check list; each item's value is an IdPrepedimento and its text is the
        /// pedimento number.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBoxList chlPedimentos;
        protected System.Web.UI.WebControls.Button btnChangeVehiclesNumbers;
        protected System.Web.UI.WebControls.PlaceHolder phRemesas;
        /// <summary>
        /// Container or invoice check list; each item's value is an IdContainer taken from
        /// RelacionDocumentos and its text is the six-line description built by GetBreaks, which
        /// CargaRemesasSearch parses back by position.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBoxList chlRemesas;
        protected System.Web.UI.WebControls.Button btnReturnToSelPedimentos;
        protected System.Web.UI.HtmlControls.HtmlInputText txtFiltroPedimentos;
        protected System.Web.UI.WebControls.CheckBox chkSelectAll;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.WebControls.Button btnLiberacionMercancia;
        protected DrameTec.Window.Dialog dlgDeleteDoda;
        protected System.Web.UI.WebControls.Button btnDeleteDoda;
        protected System.Web.UI.WebControls.Button CloseDeleteDoda;
        protected DrameTec.Window.Dialog dlgFolio;
        protected System.Web.UI.WebControls.Button btnFolioYes;
        protected DrameTec.Window.Dialog dlgConfirmarLiberarMercancia;
        protected System.Web.UI.WebControls.Button btnNo;
        protected System.Web.UI.WebControls.Button btnYes;
        #endregion Protected controls
        #region Private properties

        /// <summary>
        /// ViewState for bookings
        /// </summary>
        private string VSPedimentos
        {
            // Holds the checked IdPrepedimento values joined by commas, for example "12,15"; an
            // unset entry reads as an empty string, which CargaRemesas treats as no pedimentos and
            // answers with null.
            get { return ViewState["VSPedimentos"] == null ? string.Empty : ViewState["VSPedimentos"].ToString(); }
            set { ViewState["VSPedimentos"] = value; }
        }
        /// <summary>
        /// Instance field, so it starts true on every request; a host page must call
        /// SetNotChargeAgain before this control's Page_Load on the first request to skip loading
        /// the drop-downs and hiding the buttons.
        /// </summary>
        private bool ChargeAgain = true;
        public int IdListDoc
        {
            // Reads the document id from the idListDoc query string and returns -1 when that key
            // is absent; the value given to the setter is returned only when the query value is
            // present but fails to parse.
            get
            {
                try
                {
                    if (Request.QueryString["idListDoc"] != null)
                    {
                        // Parsing also stores the id in _IdListDoc, which Page_Load reads
                        // directly, so that field holds the query id only after this getter has
                        // run in the current request.
                        _IdListDoc = Int32.Parse(Request.QueryString["idListDoc"]);
                        return _IdListDoc;
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch (Exception)
                {
                    // Any parse failure, such as "abc" or a number beyond Int32 range, falls back
                    // to the last stored value, which is 0 unless something set it this request.
                    return _IdListDoc;
                }
            }
            set { _IdListDoc = value; }
        }
        /// <summary>
        /// Backing value for IdListDoc; it is not kept in ViewState, so it resets to 0 on each
        /// request.
        /// </summary>
        public Int32 _IdListDoc { get; set; }
        #endregion Private properties

        #region Protected methods

        /// <summary>
        /// Tasks performed at runtime
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // First load only: the drop-downs are bound and the action buttons hidden before an
            // existing document, if any, is loaded into them.
            if (!IsPostBack)
            {
                if (ChargeAgain)
                {
                    // Both lists must be bound before cargaInformacion sets their SelectedValue,
                    // because the stored customs office and patent are chosen from these items.
                    LoadAduanas();
                    LoadPatentes();
                    btnEditHeader.Visible = false;
                    btnApply.Visible = false;
                    btnDelete.Visible = false;
                    btnPrint.Visible = false;
                    btnLiberacionMercancia.Visible = false;
                }
                if (Request.QueryString["idListDoc"] != null)
                {
                    // Reading IdListDoc here also fills _IdListDoc, which the modulation check
                    // below relies on.
                    cargaInformacion(IdListDoc);
                    btnPrint.Visible = true;
                }
                // The folio decides the print button in the end: a document loaded without a folio
                // hides the button again even though the previous step showed it.
                if (!string.IsNullOrEmpty(txtFolio.Text))
                    btnPrint.Visible = true;
                else
                    btnPrint.Visible = false;
            }
            // Runs on every request, postbacks included, so the lock and release-button checks are
            // reapplied each time.
            SecurityBLL bllSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            ListDocument listDocument = new ListDocument();
            // Uses _IdListDoc, which on a postback is 0 unless IdListDoc was read or set earlier
            // in the same request; when the BLL reports the document as modulated, all editing
            // controls are locked.
            if (listDocumentBLL.IsListDocumentModulated(_IdListDoc))
                BloquearCamposMercanciaLiberada();
            // Users in this role see the merchandise-release button only when the document has
            // related pedimentos.
            if (bllSecurity.IsInRole("1669"))
            {
                if (listDocumentBLL.HasPedimentosRelated(_IdListDoc))
                {
                    btnLiberacionMercancia.Visible = true;
                }
            }
        }
        /// <summary>
        /// Carga la informacion del encabezado.
        /// </summary>
        public void cargaInformacion(int idListDoc)
        {
            // Fills the header from the first row returned for the document id and then loads the
            // pedimento and container list from all returned rows.
            IList<ListDocument> resultado = new List<ListDocument>();
            ListDocumentBLL ListDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            resultado = ListDocumentBLL.SearchListDocumentById(idListDoc);

            // With no rows the form stays at its placeholder values and no container list is
            // built.
            if (resultado != null && resultado.Count > 0)
            {
                // These assignments rely on LoadAduanas and LoadPatentes having already bound
                // items that include the stored ids.
                ddlAduanaDespacho.SelectedValue = resultado[0].IdAduana.ToString();
                ddlPatente.SelectedValue = resultado[0].IdPatente.ToString();
                txtFolio.Text = resultado[0].Folio;
                if (resultado != null && resultado[0].IdCarrier > 0)
                {
                    aTxtCarrier.Text = resultado[0].Carrier;
                    aTxtCarrier.valueID = resultado[0].IdCarrier.ToString();
                }
                lblCAAT.Text = resultado[0].CAAT;
                // OperationType is a char: '1' selects import, any other value selects export, and
                // both radios are set so exactly one is checked.
                if (resultado[0].OperationType == '1')
                {
                    radTipoOperacionImpo.Checked = true;
                    radTipoOperacionExpo.Checked = false;
                }
                else
                {
                    radTipoOperacionImpo.Checked = false;
                    radTipoOperacionExpo.Checked = true;
                }
                // Without a stored release date the picker keeps whatever value it already had.
                if (resultado[0].ReleaseDate.HasValue)
                {
                    dtpFechaEmision.SelectedValue = resultado[0].ReleaseDate;
                }
                CargaRemesasSearch(resultado);
            }
        }
        /// <summary>
        /// Carga los pedimentos y remesas.
        /// </summary>
        private IList<RelacionDocumentos> CargaRemesasSearch(IList<ListDocument> list)
        {
            // Rebuilds the container list for a stored document: it queries the report rows of
            // each distinct pedimento, binds them sorted by pedimento number, links the selection
            // of grouped rows, and then checks the rows saved in the document's detail. It expects
            // a non-empty list, since list[0] is read, and returns the combined report rows or
            // null for a null list.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            string idpedimentos = "";
            string idcontainers = "";
            string idfacturas = "";
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Each row contributes its pedimento and container id with a trailing comma,
                    // for example "12,12,15,"; the split below drops the empty last entry.
                    idpedimentos += item.IdPrepedimento + ",";
                    idcontainers += item.IdContainer + ",";
                }
                IList<ListDocumentDetail> lstListDocDetail = new List<ListDocumentDetail>();
                ListDocumentDetailBLL listDocumentDetailBLL = new ListDocumentDetailBLL(loginInfo);
                // Detail rows are taken from the first row's document id; their invoice ids decide
                // the selection when the rows are invoices rather than containers.
                lstListDocDetail = listDocumentDetailBLL.GetListDocumentDetail(list[0].IdListDocument);
                foreach (var item in lstListDocDetail)
                    idfacturas += item.IdFactura + ",";
                RelacionDocumentosBLL bll = new RelacionDocumentosBLL(loginInfo);
                IList<RelacionDocumentos> list2 = new List<RelacionDocumentos>();
                List<RelacionDocumentos> list3 = new List<RelacionDocumentos>();

                //Cargamos la relacion de documentos y remesas.
                string[] a = idpedimentos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Rows of one document repeat a pedimento for each container, so removing
                // duplicates queries each pedimento once: "12,12,15," becomes 12 and 15.
                a = a.Distinct().ToArray();
                foreach (string value in a)
                {
                    if (!string.IsNullOrEmpty(value) && value != ",")
                    {
                        FinderRelacionDocumentos fa = new FinderRelacionDocumentos();
                        fa.IdPrepedimento = int.Parse(value);
                        fa.Culture = loginInfo.Culture;
                        // Each query returns every report row of one pedimento in the user's
                        // culture, and the rows of all pedimentos are appended into list3.
                        list2 = bll.SelectReportDocument(fa);
                        list3.AddRange(list2);
                    }
                }

                string[] idConts = idcontainers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string[] idFacts = idfacturas.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Sorting by pedimento number makes rows of the same pedimento adjacent, which the
                // grouping loop below needs because it compares each item only with the one
                // before.
                list3 = list3.OrderBy(o => o.NumeroPedimento).ToList();
                chlRemesas.DataTextField = "VehicleNumPedCAAT";
                chlRemesas.DataValueField = "IdContainer";
                chlRemesas.DataSource = GetBreaks(list3);
                chlRemesas.DataBind();

                PedimentoBLL objPBLL = new PedimentoBLL(loginInfo);
                IList<Pedimento> pedNew = new List<Pedimento>();
                PedimentoFinder finder = new PedimentoFinder();
                EntidadBLL objEBLL = new EntidadBLL(loginInfo);
                String containerTmp = string.Empty;
                Int32 count = 0;
                bool selected = false;

                // Walks the bound items in display order and groups adjacent items: for a
                // consolidated pedimento the key is the last description line, otherwise it is the
                // pedimento number. The first item of a group records its own checked state, and
                // later items in the same group take that state.
                foreach (ListItem item in chlRemesas.Items)
                {
                    string pedimentIsConsol = item.Text;
                    // Splitting the GetBreaks text on '>' gives six segments, each "label:
                    // value<br /" except the last, which has no break tag; index 1 is the
                    // pedimento line, 2 the company line and 5 the remesa-number line.
                    string[] split2 = pedimentIsConsol.Split('>');

                    // Drops the label, the ": " and the five-character "<br /" tail. For the
                    // segment "L: 123<br /" the length is 11 and the colon is at 1, so the start
                    // is 3 and the length 11 - 3 - 5 = 3, giving "123".
                    int lenghtPedimento = split2[1].Length - (split2[1].IndexOf(':') + 2) - 5;
                    // The last segment has no break tag, so only the label and ": " are skipped:
                    // "L: 7" gives start 3 and length 1.
                    int lenghtCAAT = split2[5].Length - (split2[5].IndexOf(':') + 2);
                    int idCompany = -1;

                    string pedimentoStr = split2[1].Substring(split2[1].IndexOf(':') + 2, lenghtPedimento);
                    string CAATStr = split2[5].Substring(split2[5].IndexOf(':') + 2, lenghtCAAT);

                    // Strips the Spanish and English company words, the colon and the break tag,
                    // leaving the value GetBreaks wrote for the company line, which is then looked
                    // up as a short name.
                    string nameCompany = split2[2].Replace("Compañía", "").Replace("Company", "").Replace(":", "").Replace("<br /", "");

                    // An empty company value leaves idCompany at -1 in the pedimento filter.
                    if (!string.IsNullOrEmpty(nameCompany))
                        idCompany = objEBLL.SelectCompanyByShortName(nameCompany.Trim());

                    // These lookups return the same drop-downs as the fields and shadow them
                    // inside the loop.
                    DropDownList ddlPatente = (DropDownList)this.FindControl("ddlPatente");
                    DropDownList ddlAduanaDespacho = (DropDownList)this.FindControl("ddlAduanaDespacho");


                    finder.NumeroPedimento = pedimentoStr;
                    // Int32.Parse accepts the "-1" placeholder, so an unselected drop-down filters
                    // with -1 rather than failing.
                    finder.IdAduanaDespacho = int.Parse(ddlAduanaDespacho.SelectedValue);
                    finder.IdPatente = int.Parse(ddlPatente.SelectedValue);
                    finder.IdCompania = idCompany;

                    // Only the first matching pedimento is checked for the consolidated flag;
                    // items with no match are left out of the grouping and keep their own state.
                    pedNew = objPBLL.SelectPedimentoPorIdPatenteIdAduana(finder);
                    if (pedNew != null && pedNew.Count > 0)
                    {


                        // Consolidated pedimentos group on the sixth segment's value; later items
                        // in a group are disabled as well as given the first item's state.
                        if (pedNew[0].Consolidated)
                        {
                            // containerTmp is shared by both branches, so a consolidated item and
                            // a following plain item compare against the same last key.
                            if (CAATStr != containerTmp)
                            {
                                containerTmp = CAATStr;
                                count = 1;
                                selected = item.Selected;
                            }
                            else
                            {
                                // count is 0 only when the first item's key equals the initial
                                // empty key, in which case nothing is copied and counting starts
                                // at 1.
                                if (count > 0)
                                {
                                    item.Enabled = false;
                                    if (selected)
                                    {
                                        item.Selected = true;
                                    }
                                    else
                                    {
                                        item.Selected = false;
                                    }
                                }
                                count++;
                            }
                        }
                        else
                        {
                            // Plain pedimentos group on the pedimento number; later items copy the
                            // first item's state but stay enabled.
                            if (pedimentoStr != containerTmp)
                            {
                                containerTmp = pedimentoStr;
                                count = 1;
                                selected = item.Selected;
                            }
                            else
                            {
                                if (count > 0)
                                {

                                    if (selected)
                                    {
                                        item.Selected = true;
                                    }
                                    else
                                    {
                                        item.Selected = false;
                                    }
                                }
                                count++;
                            }
                        }
                    }

                }
                // Restores the stored selection after the grouping pass. The first row alone
                // decides the mode: a remesa number of "0" means the rows are invoices and items
                // are matched to stored IdFactura values, otherwise to stored IdContainer values.
                if (list3 != null && list3.Count > 0)
                {
                    if (string.Compare(list3[0].NumeroRemesa, "0") == 0)
                    {
                        foreach (string valueX in idFacts)
                        {

                            string value = valueX;
                            foreach (ListItem item in chlRemesas.Items)
                            {
                                if (item.Value == value)
                                    item.Selected = true;
                            }
                        }
                    }
                    else if (list3 != null && list3.Count > 0 && string.Compare(list3[0].NumeroRemesa, "0") != 0)
                    {
                        foreach (string valueX in idConts)
                        {

                            string value = valueX;
                            foreach (ListItem item in chlRemesas.Items)
                            {
                                if (item.Value == value)
                                    item.Selected = true;
                            }
                        }
                    }
                }


                // Switches the view to the container list and shows header editing in place of the
                // search button.
                phPedimentos.Visible = false;
                phRemesas.Visible = true;
                btnSearchDetails.Visible = false;
                btnEditHeader.Visible = true;
                SecurityBLL bllSecurity = new SecurityBLL(ReportControl.getLoginInfo());
                // Delete and apply are shown only to users in their roles; other users see the
                // list read-only as far as saving goes.
                if (bllSecurity.IsInRole("1654"))
                    btnDelete.Visible = true;
                else
                    btnDelete.Visible = false;
                if (bllSecurity.IsInRole("1653"))
                    btnApply.Visible = true;
                else
                    btnApply.Visible = false;
                // Disables the header fields so the shown containers keep matching the header they
                // were loaded for.
                inhabilitaControles(false);

                return list3;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Return a dataset filled with the information of RelacionDocumentos and the selected invoice.
        /// </summary>
        public override System.Data.DataSet GenerateDataSource()
        {
            // Builds the report data from the form: it collects the checked pedimento and
            // container ids and the picked date, then delegates to GeneraDataSet, which throws
            // when no pedimento is checked but rebuilds both lists and the date from the stored
            // document.
            Int32 IdAduanaDespacho = -1;
            Int32 IdPatente = -1;

            // Defaults to the current time when the picker is empty; GeneraDataSet replaces it
            // with the stored release date anyway.
            DateTime DateRelease = DateTime.Now;
            List<Int32> lstIdPrepedimentos = new List<Int32>();
            List<Int32> lstIdConteiners = new List<int>();
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            RemesaBLL remBLL = new RemesaBLL(loginInfo);

            // Int32.Parse accepts the "-1" placeholder, so these calls do not fail when nothing is
            // chosen.
            IdAduanaDespacho = Int32.Parse(ddlAduanaDespacho.SelectedValue);
            IdPatente = Int32.Parse(ddlPatente.SelectedValue);
            if (dtpFechaEmision.SelectedValue.HasValue)
            {
                DateRelease = dtpFechaEmision.SelectedValue.Value;
            }
            foreach (ListItem item in chlPedimentos.Items)
            {
                if (item.Selected)
                {
                    lstIdPrepedimentos.Add(Int32.Parse(item.Value));
                }
            }
            foreach (ListItem item in chlRemesas.Items)
            {
                if (item.Selected)
                {
                    lstIdConteiners.Add(Int32.Parse(item.Value));
                }
            }
            return GeneraDataSet(lstIdPrepedimentos, IdAduanaDespacho, IdPatente, lstIdConteiners, DateRelease);
        }
        /// <summary>
        /// Return a dataset filled with the information of RelacionDocumentos and the selected invoice.
        /// </summary>
        public System.Data.DataSet GenerateDataSource(Int32 IdPrepedimento)
        {

            // Builds the report data for one pedimento: the customs office and patent come from
            // that pedimento, and the container list holds only ids the current document also
            // contains.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            PedimentoBLL pedBLL = new PedimentoBLL(loginInfo);
            DateTime DateRelease = DateTime.Now;
            Pedimento prepedimento = pedBLL.Select(IdPrepedimento);

            Int32 IdAduanaDespacho = -1;
            Int32 IdPatente = -1;
            List<Int32> lstIdPrepedimentos = new List<Int32>();
            List<Int32> lstIdConteiners = new List<int>();
            List<Int32> toContainerBrak = new List<int>();
            RelacionDocumentosBLL relacionDocumentosBLL = new RelacionDocumentosBLL(loginInfo);

            // An unknown pedimento leaves the pedimento list empty, so GeneraDataSet throws its
            // validation exception.
            if (prepedimento != null)
            {
                IdAduanaDespacho = prepedimento.IdAduanaDespacho;
                IdPatente = prepedimento.IdPatente;


                lstIdPrepedimentos.Add(IdPrepedimento);
                // The related rows are matched to the document's stored lists: consolidated rows
                // by IdContainer against stored containers, others by IdPartialShipmentDetail
                // against stored invoices.
                IList<RelacionDocumentos> lstContainers = relacionDocumentosBLL.SelectIdContainersByIdPerepedimento(IdPrepedimento);
                ListDocumentDetailBLL bllListDDetail = new ListDocumentDetailBLL(loginInfo);

                ListDocumentDetail listDDetail = new ListDocumentDetail();
                IList<int> lstContainersListDoc = bllListDDetail.GetListContainersByIdListDocument(IdListDoc);
                IList<int> lstFacturasListDoc = bllListDDetail.GetListFacturasByIdListDocument(IdListDoc);
                foreach (RelacionDocumentos item in lstContainers)
                {

                    if (item.Consolidado)
                    {
                        // The Contains check keeps each id once even when several rows share it.
                        if (!toContainerBrak.Contains(item.IdContainer) && existContainersInDoc(lstContainersListDoc, item.IdContainer))
                        {
                            toContainerBrak.Add(item.IdContainer);
                        }
                    }
                    else
                    {
                        if (!toContainerBrak.Contains(item.IdPartialShipmentDetail) && existContainersInDoc(lstFacturasListDoc, item.IdPartialShipmentDetail))
                        {
                            toContainerBrak.Add(item.IdPartialShipmentDetail);
                        }
                    }
                }


            }

            return GeneraDataSet(lstIdPrepedimentos, IdAduanaDespacho, IdPatente, toContainerBrak, DateRelease);
        }
        /// <summary>
        /// Linear search for an id in the list; a null list or no match returns false.
        /// </summary>
        public bool existContainersInDoc(IList<int> lstContainers, int idContainer)
        {
            if (lstContainers != null)
            {
                foreach (int item in lstContainers)
                    if (item == idContainer)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Obtiene el dataset para el reporte
        /// </summary>
        public System.Data.DataSet GeneraDataSet(List<Int32> lstIdPrepedimentos, Int32 IdAduanaDespacho, Int32 IdPatente, List<Int32> lstIdConteiners, DateTime DateRelease)
        {
            // Runs the report stored procedure for the document in IdListDoc and names its first
            // three tables for the report. The passed lists only guard against an empty pedimento
            // selection; pedimentos, containers, customs office, patent, CAAT and release date are
            // all taken from the stored document rows.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            RelacionDocumentosBLL reportProvider = new RelacionDocumentosBLL(loginInfo);

            // Raised with a resource message that the report layer can show to the user instead of
            // an empty report.
            if (lstIdPrepedimentos.Count == 0)
            {
                throw new SupplyTrackValidationException(Resources.Errors.NoSelectedPedimentos);
            }
            string CAAT = string.Empty;
            string strIds = "";
            string strIdsPedimentos = "";
            string strIdContainers = "";
            ListDocumentBLL bllListDoc = new ListDocumentBLL(ReportControl.getLoginInfo());
            IList<ListDocument> lstListDoc = new List<ListDocument>();

            // The incoming lists are replaced here, so callers' selections affect only the empty
            // check above.
            lstIdConteiners = new List<int>();
            lstIdPrepedimentos = new List<int>();
            lstListDoc = bllListDoc.SearchListDocumentById(IdListDoc);
            foreach (var item in lstListDoc)
            {
                lstIdPrepedimentos.Add(item.IdPrepedimento);
                lstIdConteiners.Add(item.IdContainer);
            }

            // Duplicates are removed before joining, so stored rows with pedimentos 5, 5 and 7
            // give "5,7"; containers are handled the same way below.
            lstIdPrepedimentos = lstIdPrepedimentos.Distinct().ToList();

            strIdsPedimentos = string.Join(",", lstIdPrepedimentos);

            Pedimento pedimento = new Pedimento();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);

            lstIdConteiners = lstIdConteiners.Distinct().ToList();
            strIdContainers = string.Join(",", lstIdConteiners);

            // Requires the document to have at least one row; with none, indexing [0] throws
            // ArgumentOutOfRangeException.
            IdAduanaDespacho = lstListDoc[0].IdAduana;
            IdPatente = lstListDoc[0].IdPatente;
            // The CAAT comes from the first distinct container only, through a report-row lookup
            // that returns an empty string when nothing matches.
            CAAT = GetCAAT(lstIdConteiners[0]);
            // Casting the nullable date throws InvalidOperationException when the stored document
            // has no release date.
            DateRelease = (DateTime)lstListDoc[0].ReleaseDate;

            //Ejecucion de procedimiento almacenado, recepcion de DataSet y asignacion de nombre correcto
            //a las tablas que forman parte del DataSet
            string sql = @"EXEC ST_ReporteRelacionDocumentos @IdPrepedimentos
                , @IdAduanaDespacho
                , @IdPatente
                , @IdContainers
                , @CAAT
                , @DateRelease
				, @IdListDoc";

            // Parameter names in the array must match the procedure's parameters, and the id lists
            // are sent as comma strings.
            System.Data.DataSet ds = DataSetHelper.ExecuteDateSet(sql,
                new object[,] { 
                {"@IdPrepedimentos",strIdsPedimentos},
                {"@IdAduanaDespacho", IdAduanaDespacho},
                {"@IdPatente", IdPatente},
                {"@IdContainers", strIdContainers},
                {"@CAAT", CAAT},
                {"@DateRelease", DateRelease},
                {"@IdListDoc", IdListDoc}});
           
            // The report binds to these names, so the procedure must return at least three tables
            // in this order: header, details, containers.
            ds.Tables[0].TableName = "RDEncabezado";
            ds.Tables[1].TableName = "RDDetalles";
            ds.Tables[2].TableName = "RDContenedores";

            //Creacion del subReporte en base a la columna de URL de la tabla de
            //encabezado
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        if (column.ColumnName == "CodigoBarrasURL")
                        {
                            string str = row["CodigoBarras"] as string;
                            
                            // A null or DBNull barcode text becomes "" before the URL is built.
                            row[column] = Urls.BarcodePDF417(
                                (null != str ? str : ""));
                        }
                    }

                }
            }

            return ds;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // Supplies the fixed captions of the report; each key must equal a parameter name in
            // RelacionDocumentos.rpt, and the values are Spanish labels, some converted to upper
            // case.
            IDictionary<string, object> parametros = new Dictionary<string, object>();

            //Texto estaticos
            parametros.Add("RelacionDocumentos", "Relacion de documentos".ToUpper());
            parametros.Add("CodigoBarras", "Código de barras");
            parametros.Add("NumOP", "Num. Op:".ToUpper());
            parametros.Add("CAAT", "CAAT:".ToUpper());
            parametros.Add("DatosGenerales", "Datos generales".ToUpper());
            parametros.Add("AduanaDespacho", "Aduana de despacho");
            parametros.Add("NumPatenteOAutorizacion", "Número de pantente o autorización");
            parametros.Add("NombreAgenteOAduanal", "Nombre del agente o apoderado aduanal");
            parametros.Add("FechaEmision", "Fecha de emisión");


            parametros.Add("ListadoPedimentosONumCove", "Listado de pedimentos o Avisos Consolidados".ToUpper());
            parametros.Add("Consecutivo", "Consecutivo");
            parametros.Add("NumeroPedimento", "Número de pedimento");
            parametros.Add("NumeroCove", "Número del aviso consolidado");
            parametros.Add("NumeroContenedores", "Número de contenedores".ToUpper());

            return parametros;
        }

        #endregion Protected methods
        #region Public properties

        /// <summary>
        /// Application-relative path of the Crystal report file rendered with the data set and
        /// parameters above.
        /// </summary>
        public override string ReportVirtualPath
        {
            get { return "~/Reportes/RelacionDocumentos.rpt"; }
        }
        public override string ReportTitle
        {
            get { return "RelacionDocumentos"; }
        }
        #endregion Public properties
        #region Public methods

        /// <summary>
        /// Clear the form fields to the default.
        /// </summary>
        public override void ClearFields()
        {

        }
        /// <summary>
        /// Get the report formats available. It depends on the module.
        /// </summary>
        public override ReportFormat[] GetAvailableFormats()
        {
            // Returns a one-element array whose only entry is the enum's default value.
            ReportFormat[] formats = new ReportFormat[1];
            return formats;
        }
        /// <summary>
        /// The module use the report. 
        /// </summary>
        public override ReportModule Module
        {
            get { return ReportModule.Revalidacion; }
        }
        /// <summary>
        /// Gets the type of report format that requires the user, for default.
        /// </summary>
        public override ReportFormat? GetDefaultFormat()
        {
            // PDF is the format offered when the user makes no choice.
            return ReportFormat.PDF;
        }

        public void LoadAduanas()
        {
            // Binds the customs-office list to the offices found in pedimentos of the companies in
            // scope and the chosen operation type, with a "-1" placeholder first.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            CatalogoBLL bllCatalogo = new CatalogoBLL(loginInfo);
            PedimentoBLL bllPedimento = new PedimentoBLL(loginInfo);
            PatentXEntityBLL bllPatenteXEntidad = new PatentXEntityBLL(loginInfo);

            int tipoOperacion = 0;
            int idEntity = loginInfo.IdCompany;
            string Companies = "";


            // When the CompaniesShare setting is not empty, the scope is the company ids that
            // PatentXEntityBLL resolves from it, joined by commas; otherwise only the user's own
            // company. The setting is read twice, once to test and once to use.
            if (!string.IsNullOrEmpty(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                var companies = bllPatenteXEntidad.GetIdCompaniesByNombreEntidad(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
                // A null result leaves Companies empty, and that empty string is passed to the
                // query as is.
                if (companies != null)
                    Companies = string.Join(",", companies);
            }
            else
                Companies = loginInfo.IdCompany.ToString();

            bool cValue = radTipoOperacionImpo.Checked;

            // Import maps to operation type 1 and anything else to 2, so the radios' state at call
            // time decides which offices appear.
            if (cValue == true)
                tipoOperacion = 1;
            else
                tipoOperacion = 2;

            IList<Catalogo> lstCatalogo = new List<Catalogo>();
            IList<Pedimento> lstAduenasDistinct = bllPedimento.SelectDistinctAduanabyIdEntidadOperacion(new Pedimento { TipoOperacion = tipoOperacion, IdCompanies = Companies });
            // Each distinct office id is turned into display rows through the catalog in the
            // user's culture; one office can add several rows.
            foreach (Pedimento item in lstAduenasDistinct)
            {
                Catalogo filtro = new Catalogo { IdCatalogo = item.IdAduana, Culture = loginInfo.Culture, IdDominio = 44 };
                IList<Catalogo> listAduanaItem = bllCatalogo.SelectNameConcatStringVar1Aduanas(filtro);
                foreach (Catalogo item2 in listAduanaItem)
                {
                    lstCatalogo.Add(item2);
                }
            }

            ddlAduanaDespacho.DataTextField = "Name";
            ddlAduanaDespacho.DataValueField = "IdCatalogo";
            ddlAduanaDespacho.DataSource = lstCatalogo;
            ddlAduanaDespacho.DataBind();
            // The placeholder value "-1" is what the selection handlers and btnApply_Click test
            // for "nothing chosen".
            ddlAduanaDespacho.Items.Insert(0, new ListItem("(------)"));
            ddlAduanaDespacho.Items[0].Value = "-1";
            ddlAduanaDespacho.SelectedValue = "-1";
        }

        public void LoadPatentes()
        {
            // Binds the patent list to the distinct patents found in pedimentos of the companies
            // in scope and operation type, with the same scope and "-1" placeholder rules as
            // LoadAduanas.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            PatentXEntityBLL bllPatente = new PatentXEntityBLL(loginInfo);
            PedimentoBLL bllPedimento = new PedimentoBLL(loginInfo);
            PatentXEntityBLL bllCompanyShare = new PatentXEntityBLL(loginInfo);

            int idEntity = loginInfo.IdCompany;
            string Companies = "";

            if (!string.IsNullOrEmpty(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                var companies = bllCompanyShare.GetIdCompaniesByNombreEntidad(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
                if (companies != null)
                    Companies = string.Join(",", companies);
            }
            else
                Companies = loginInfo.IdCompany.ToString();

            bool cValue = radTipoOperacionImpo.Checked;
            int tipoOperacion = 0;
            if (cValue == true)
                tipoOperacion = 1;
            else
                tipoOperacion = 2;

            IList<Pedimento> lstPatenteDistinct = bllPedimento.SelectDistinctPatentebyIdEntidadOperacion(new Pedimento { IdCompanies = Companies, TipoOperacion = tipoOperacion });
            IList<PatentXEntity> lstEntityPatents = new List<PatentXEntity>();

            ddlPatente.DataTextField = "Patente";
            ddlPatente.DataValueField = "IdPatente";
            ddlPatente.DataSource = lstPatenteDistinct;
            ddlPatente.DataBind();
            ddlPatente.Items.Insert(0, new ListItem("(------)"));
            ddlPatente.Items[0].Value = "-1";
            ddlPatente.SelectedValue = "-1";
        }

        /// <summary>
        /// Valida que no se seleccionen ambas. Debe seleccionar una o ninguna.
        /// </summary>
        public void radTipoOperacionImpo_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clears export when import is checked, so at most one operation type stays checked.
            if (radTipoOperacionExpo.Checked)
            {
                radTipoOperacionExpo.Checked = false;
            }
        }
        /// <summary>
        /// Valida que no se seleccionen ambas. Debe seleccionar una o ninguna.
        /// </summary>
        public void radTipoOperacioExpo_CheckedChanged(object sender, System.EventArgs e)
        {
            //If the checkbox appears checked
            if (radTipoOperacionImpo.Checked)
            {
                // Clears import when export is checked, mirroring the import handler.
                radTipoOperacionImpo.Checked = false;
            }
        }

        protected void ddlPatente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pedimento list is loaded only when both drop-downs hold a real value; otherwise
            // both check lists are emptied.
            if (ddlAduanaDespacho.SelectedValue != "-1" && ddlPatente.SelectedValue != "-1")
            {
                CargaPedimentos();
            }
            else
            {
                RemueveItems();
            }
        }

        protected void ddlAduanaDespacho_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the patent handler, so the order in which the two drop-downs are picked
            // does not matter.
            if (ddlPatente.SelectedValue != "-1" && ddlAduanaDespacho.SelectedValue != "-1")
            {
                CargaPedimentos();
            }
            else
            {
                RemueveItems();
            }
        }
        /// <summary>
        /// Remueve los items de los checkboxlist de pedimentos y remesas.
        /// </summary>
        private void RemueveItems()
        {
            // Shows the message label and empties and hides both check lists, so no stale
            // pedimento or container stays selectable.
            lblMessage.Visible = true;
            chlPedimentos.Items.Clear();
            chlPedimentos.DataSource = null;
            chlPedimentos.DataBind();
            chlRemesas.Items.Clear();
            chlRemesas.DataSource = null;
            chlRemesas.DataBind();
            phPedimentos.Visible = false;
            phRemesas.Visible = false;

        }
        /// <summary>
        /// Carga los pedimentos en el checkboxlist correspondiente.
        /// </summary>
        public void CargaPedimentos()
        {
            // Binds the pedimento list for the chosen customs office, patent, operation type,
            // carrier and companies in scope.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            PedimentoBLL bllPedimento = new PedimentoBLL(loginInfo);
            PedimentoFinder pedimentoFilter = new PedimentoFinder();
            PatentXEntityBLL bllPatenteXEntidad = new PatentXEntityBLL(loginInfo);

            bool cValue = radTipoOperacionImpo.Checked;
            if (cValue == true)
                pedimentoFilter.OperationType = "1";
            else
                pedimentoFilter.OperationType = "2";

            pedimentoFilter.IdAduanaDespacho = int.Parse(ddlAduanaDespacho.SelectedValue);
            pedimentoFilter.IdPatente = int.Parse(ddlPatente.SelectedValue);
            pedimentoFilter.IdCompania = loginInfo.IdCompany;

            if (!string.IsNullOrEmpty(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                var companies = bllPatenteXEntidad.GetIdCompaniesByNombreEntidad(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
                if (companies != null)
                    pedimentoFilter.IdCompanies = string.Join(",", companies);
            }
            else
                pedimentoFilter.IdCompanies = loginInfo.IdCompany.ToString();

            // Throws FormatException when no carrier value has been set, because valueID must hold
            // a number.
            pedimentoFilter.IdCarrier = Int32.Parse(aTxtCarrier.valueID);
            IList<Pedimento> lstPedimentos = bllPedimento.SelectByIdCompanies(pedimentoFilter);

            chlPedimentos.DataTextField = "NumeroPedimento";
            chlPedimentos.DataValueField = "IdPrepedimento";
            chlPedimentos.DataSource = lstPedimentos;
            chlPedimentos.DataBind();
            // An empty result leaves the message label as it was and the pedimento panel
            // unchanged.
            if (lstPedimentos.Count > 0)
            {
                lblMessage.Visible = false;
                phPedimentos.Visible = true;
            }
        }
        /// <summary>
        /// Carga los pedimentos y remesas.
        /// </summary>
        private List<RelacionDocumentos> CargaRemesas(int cargar)
        {
            // Loads the report rows of every pedimento id kept in VSPedimentos and returns them
            // combined. With cargar equal to 1 the rows are also sorted and bound to the container
            // list; with 0 only the list is returned. An empty VSPedimentos returns null and
            // changes nothing.
            if (!string.IsNullOrEmpty(VSPedimentos))
            {

                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                RelacionDocumentosBLL bll = new RelacionDocumentosBLL(loginInfo);
                List<RelacionDocumentos> list3 = new List<RelacionDocumentos>();
                IList<RelacionDocumentos> list2 = new List<RelacionDocumentos>();
                // Split without removing empty entries, so the check below skips the empty pieces
                // of strings such as "12,,15".
                string[] array = VSPedimentos.Split(new char[] { ',' });
                foreach (string value in array)
                {
                    if (!string.IsNullOrEmpty(value) && value != ",")
                    {
                        FinderRelacionDocumentos fa = new FinderRelacionDocumentos();
                        fa.IdPrepedimento = int.Parse(value);
                        fa.Culture = loginInfo.Culture;
                        list2 = bll.SelectReportDocument(fa);
                        foreach (RelacionDocumentos item in list2)
                        {
                            list3.Add(item);
                        }
                    }
                }
                if (cargar == 1)
                {
                    list3 = list3.OrderBy(o => o.NumeroPedimento).ToList();
                    chlRemesas.DataTextField = "VehicleNumPedCAAT";
                    chlRemesas.DataValueField = "IdContainer";
                    chlRemesas.DataSource = GetBreaks(list3);
                    chlRemesas.DataBind();
                }
                SecurityBLL bllSecurity = new SecurityBLL(ReportControl.getLoginInfo());
                // The apply button follows its role each time the rows are loaded, whether or not
                // they were bound.
                if (bllSecurity.IsInRole("1653"))
                    btnApply.Visible = true;
                else
                    btnApply.Visible = false;

                return list3;
            }
            else
                return null;
        }
        /// <summary>
        /// Guarda los ids de los prepedimentos para usarlos al cargar los Pedimentos/remesas en el checkboxlist en posteriores ocasiones.
        /// </summary>
        private void GuardaIdsPedimentos()
        {
            // Stores the checked pedimento ids in VSPedimentos; with none checked it stores an
            // empty string, which makes CargaRemesas return null.
            IList<String> selectedIds = new List<String>();
            foreach (ListItem item in chlPedimentos.Items)
            {
                if (item.Selected)
                {
                    selectedIds.Add(item.Value);
                }
            }
            VSPedimentos = string.Join(",", selectedIds);
        }
        /// <summary>
        /// Carga los pedimentos seleccionados en el checkboxlist de remesas para agregar o borrar remesas para los pedimentos seleccionados.
        /// </summary>
        protected void btnChangeVehiclesNumbers_Click(object sender, EventArgs e)
        {
            // Saves the pedimento selection first, because both loading paths below read
            // VSPedimentos.
            GuardaIdsPedimentos();
            phPedimentos.Visible = false;
            phRemesas.Visible = true;
            // A new document, with no query id, simply binds the rows of the checked pedimentos.
            if (IdListDoc == -1)
                CargaRemesas(1);
            else
            {
                IList<ListDocument> resultado = new List<ListDocument>();
                ListDocumentBLL ListDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
                resultado = ListDocumentBLL.SearchListDocumentById(IdListDoc);

                // For an existing document the header is reloaded from storage; when it already
                // has detail rows the stored selection is restored, otherwise the rows of the
                // checked pedimentos are bound.
                if (resultado != null && resultado.Count > 0)
                {
                    ddlAduanaDespacho.SelectedValue = resultado[0].IdAduana.ToString();
                    ddlPatente.SelectedValue = resultado[0].IdPatente.ToString();
                    txtFolio.Text = resultado[0].Folio;
                    lblCAAT.Text = resultado[0].CAAT;
                    // Only the radio for the stored type is checked here; the other one is not
                    // cleared.
                    if (resultado[0].OperationType == '1')
                        radTipoOperacionImpo.Checked = true;
                    else
                        radTipoOperacionExpo.Checked = true;
                    IList<ListDocumentDetail> lstListDocD = new List<ListDocumentDetail>();
                    ListDocumentDetailBLL listDocDBLL = new ListDocumentDetailBLL(ReportControl.getLoginInfo());
                    lstListDocD = listDocDBLL.GetListDocumentDetail(IdListDoc);
                    if (lstListDocD != null && lstListDocD.Count > 0)
                    {
                        CargaRemesasSearch(resultado);
                    }
                    else
                    {
                        CargaRemesas(1);
                    }
                }
            }
        }

        protected void btnReturnToSelPedimentos_Click(object sender, EventArgs e)
        {
            // Goes back to the pedimento list and hides apply until containers are shown again;
            // with a folio present the list is rebound and the stored pedimentos rechecked.
            phPedimentos.Visible = true;
            phRemesas.Visible = false;
            btnApply.Visible = false;
            if (!string.IsNullOrEmpty(txtFolio.Text))
                CargaPedimentosSearch();
        }

        public void CargaPedimentosSearch()
        {
            // Binds the pedimento list like CargaPedimentos and then checks every pedimento that
            // appears in the stored detail of the document in IdListDoc.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            PedimentoBLL bllPedimento = new PedimentoBLL(loginInfo);
            PedimentoFinder pedimentoFilter = new PedimentoFinder();
            PatentXEntityBLL bllPatenteXEntidad = new PatentXEntityBLL(loginInfo);

            bool cValue = radTipoOperacionImpo.Checked;
            if (cValue == true)
                pedimentoFilter.OperationType = "1";
            else
                pedimentoFilter.OperationType = "2";
            pedimentoFilter.IdAduanaDespacho = int.Parse(ddlAduanaDespacho.SelectedValue);
            pedimentoFilter.IdPatente = int.Parse(ddlPatente.SelectedValue);

            pedimentoFilter.IdCompania = loginInfo.IdCompany;
            if (!string.IsNullOrEmpty(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                var companies = bllPatenteXEntidad.GetIdCompaniesByNombreEntidad(new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
                if (companies != null)
                    pedimentoFilter.IdCompanies = string.Join(",", companies);
            }
            else
                pedimentoFilter.IdCompanies = loginInfo.IdCompany.ToString();
            
            // Throws FormatException when the carrier has no numeric valueID.
            pedimentoFilter.IdCarrier = Int32.Parse(aTxtCarrier.valueID);
            IList<Pedimento> lstPedimentos = bllPedimento.SelectByIdCompanies(pedimentoFilter);

            chlPedimentos.DataTextField = "NumeroPedimento";
            chlPedimentos.DataValueField = "IdPrepedimento";
            chlPedimentos.DataSource = lstPedimentos;
            chlPedimentos.DataBind();
            if (lstPedimentos.Count > 0)
            {
                lblMessage.Visible = false;
                phPedimentos.Visible = true;
            }
            IList<ListDocumentDetail> lstListDocD = new List<ListDocumentDetail>();
            ListDocumentDetailBLL listDocDBLL = new ListDocumentDetailBLL(loginInfo);
            // A document with no detail rows leaves every pedimento unchecked.
            lstListDocD = listDocDBLL.GetListDocumentDetail(IdListDoc);

            RelacionDocumentosBLL bll = new RelacionDocumentosBLL(loginInfo);
            IList<RelacionDocumentos> list2 = new List<RelacionDocumentos>();
            string idpedimentos = "";
            foreach (var item in lstListDocD)
                idpedimentos += item.IdPrepedimento + ",";
            // Duplicate ids from several detail rows of one pedimento are removed before matching
            // item values.
            string[] a = idpedimentos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            a = a.Distinct().ToArray();
            foreach (string value in a)
            {
                foreach (ListItem item in chlPedimentos.Items)
                {
                    if (item.Value == value) item.Selected = true;
                }
            }
        }
        /// <summary>
        /// Valida que los CAATS de las remesas seleccionadas sean los mismos.
        /// </summary>
        /// <returns>True si son los mismos, falso si hay diferencias.</returns>
        private bool CAATValidos(IList<Int32> lstContainers)
        {
            // Returns true when every report row of the given containers has the same trimmed
            // CAAT. The first container with rows sets the reference, and containers with no rows
            // are skipped. For containers A and B with CAATs "X " and "X" the result is true; with
            // "X" and "Y" it is false. An empty list returns true.
            bool valido = true;
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            RelacionDocumentosBLL bllRel = new RelacionDocumentosBLL(loginInfo);
            IList<RelacionDocumentos> lstIdCaats = new List<RelacionDocumentos>();
            // Sentinel meaning no reference CAAT yet; a real CAAT equal to this text would be
            // replaced by the next container's value.
            string CAAT = "NOCAAT";
            foreach (Int32 idContainer in lstContainers)
            {
                // This lookup filters by container only and sets no culture.
                IList<RelacionDocumentos> lstCaat = bllRel.SelectReportDocument(new FinderRelacionDocumentos { IdContainer = idContainer });

                if (lstCaat.Count > 0)
                {
                    if (string.Compare(CAAT, "NOCAAT") == 0)
                    {
                        CAAT = lstCaat[0].CAAT.Trim();
                    }
                    foreach (RelacionDocumentos x in lstCaat)
                    {
                        if (CAAT != x.CAAT.Trim())
                        {
                            return false;
                        }
                    }
                }
            }
            return valido;
        }


        /// <summary>
        /// Genera la lista de contenedores con el texto descriptivo que se muestra en la seleccion de contenedores.
        /// </summary>
        /// <param name="lstRelDoc">Lista originar de contenedores.</param>
        /// <returns>Lista de contenedores con su descripcion.</returns>
        private IList<RelacionDocumentos> GetBreaks(IList<RelacionDocumentos> lstRelDoc)
        {
            // Copies each row's container id and builds a six-line description: container,
            // pedimento, company, CAAT, COVE and remesa number, joined by "<br />".
            // CargaRemesasSearch reads these lines back by position after splitting on '>', so the
            // order and separator must stay as they are.
            IList<RelacionDocumentos> lstResult = new List<RelacionDocumentos>();

            foreach (RelacionDocumentos item in lstRelDoc)
            {
                RelacionDocumentos relDocBreak = new RelacionDocumentos();
                relDocBreak.IdContainer = item.IdContainer;
                relDocBreak.VehicleNumPedCAAT = Resources.SupplyTrack.Container + ": " + item.VehicleNumber +
                    "<br />" + Resources.SupplyTrack.Pediment + ": " + item.NumeroPedimento +
                    "<br />" + Resources.SupplyTrack.Company + ": " + item.IdCompany +
                    "<br />" + Resources.SupplyTrack.CAAT + ": " + item.CAAT +
                    "<br />" + Resources.SupplyTrack.CoveCode + ": " + item.COVE +
                    "<br />" + Resources.SupplyTrack.NumRemesa + ": " + item.NumeroRemesa;
                lstResult.Add(relDocBreak);
            }

            return lstResult;
        }
        #endregion Public methods
        
        #region Seteadores

        public void SetTipoOperacion(int TipoOperacion)
        {
            // 1 selects import; any other value selects export.
            if (TipoOperacion == 1)
            {
                radTipoOperacionImpo.Checked = true;
                radTipoOperacionExpo.Checked = false;
            }
            else
            {
                radTipoOperacionImpo.Checked = false;
                radTipoOperacionExpo.Checked = true;
            }
        }
        public void SetEnableTipoOperacion(bool enabled)
        {
            radTipoOperacionImpo.Enabled = radTipoOperacionExpo.Enabled = enabled;
        }
        public void SetDateTimePicker(DateTime datetime)
        {
            dtpFechaEmision.SelectedValue = datetime;
        }
        public void SetEnableReleaseDate(bool enabled)
        {
            dtpFechaEmision.Enabled = enabled;
        }
        public void SetEnablePatente(bool enabled)
        {
            ddlPatente.Enabled = enabled;
        }
        public void SeleccionaPatente(int IdPatente)
        {
            // Chooses the patent by its id text through FillObjects.BuscarEnCombo.
            FillObjects.BuscarEnCombo(ddlPatente, IdPatente.ToString());
        }
        public void SeleccionaAduana(int IdAduanaDespacho)
        {
            FillObjects.BuscarEnCombo(ddlAduanaDespacho, IdAduanaDespacho.ToString());
        }

        public void SetEnableAduana(bool enabled)
        {
            ddlAduanaDespacho.Enabled = enabled;
        }

        public void SetEnableBtnReturnToSelPedimentos(bool enabled)
        {
            btnReturnToSelPedimentos.Enabled = enabled;
        }

        public void LoadPrepedimentoInCheckBoxList(Int32 IdPrepedimento)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            PedimentoBLL pedBLL = new PedimentoBLL(loginInfo);
            // Binds the pedimento list to the pedimento with this id and checks that item; the
            // message label is hidden only when it was found.
            IList<Pedimento> lstPedimentos = pedBLL.Select(new PedimentoFinder { IdPrepedimento = IdPrepedimento });

            chlPedimentos.DataTextField = "NumeroPedimento";
            chlPedimentos.DataValueField = "IdPrepedimento";
            chlPedimentos.DataSource = lstPedimentos;
            chlPedimentos.DataBind();

            chlPedimentos.SelectedValue = IdPrepedimento.ToString();

            if (lstPedimentos.Count > 0)
            {
                lblMessage.Visible = false;
            }
        }

        public void SetVisiblePHPedimentos(bool visible)
        {
            phPedimentos.Visible = visible;
        }

        public void SetVisiblePHRemesas(bool visible)
        {
            phRemesas.Visible = visible;
        }


        public void LoadRemesasInCheckBoxList(Int32 IdPrepedimento)
        {
            // Replaces the kept selection with this single pedimento and binds its container rows.
            VSPedimentos = IdPrepedimento.ToString();
            CargaRemesas(1);
        }
        public void SetNotChargeAgain()
        {
            // Must be called before Page_Load on the first request to keep the drop-downs unbound
            // and the buttons at their current visibility.
            ChargeAgain = false;
        }
        public IList<Remesa> GetListRemesasByIdPrepedimento(Int32 IdPrepedimento)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            RemesaBLL bllRemesa = new RemesaBLL(loginInfo);
            // Returns the remesas of one pedimento without touching any control.
            IList<Remesa> lstRemesas = bllRemesa.Select(new Remesa { IdPrepedimento = IdPrepedimento });

            return lstRemesas;
        }
        public string GetCAAT(Int32 IdContainer)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            RelacionDocumentosBLL bllRel = new RelacionDocumentosBLL(li);
            // Returns the CAAT of the first report row for the container, or an empty string when
            // it has none.
            IList<RelacionDocumentos> lstCaat = bllRel.SelectReportDocument(new FinderRelacionDocumentos { IdContainer = IdContainer });
            if (lstCaat.Count > 0)
            {
                return lstCaat[0].CAAT;
            }
            else
                return string.Empty;
        }
        public string GetCAATByCarrier(int idCarrier)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            RelacionDocumentosBLL bllRel = new RelacionDocumentosBLL(li);
            // A null or empty CAAT from the BLL is normalised to an empty string.
            string CAAT = bllRel.GetCAATByCarrier(idCarrier);
            if (!string.IsNullOrEmpty(CAAT))
                return CAAT;
            else
                return string.Empty;
        }
        #endregion Seteadores

        protected void AutogenerateInvoiceNumber_OnClick(object sender, EventArgs e)
        {
            // The folio box is editable only while automatic numbering is off.
            txtFolio.Enabled = !chkAutogenerate.Checked;
        }

        protected void Carrier_Select(object sender, EventArgs e)
        {
            // Fills the CAAT label from the chosen carrier; a non-numeric valueID throws
            // FormatException.
            lblCAAT.Text = GetCAATByCarrier(Int32.Parse(aTxtCarrier.valueID));
        }

        //Boton "Nuevo"
        protected void btnNew_Click(object sender, EventArgs e)
        {
            ResponseRedirect("Pag_RelacionDocumentos.aspx");
        }

        //Boton "Imprimir"
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // Finds the document by folio and opens the report page in a new window for the first
            // detail row's pedimento; the folio must match a stored document with at least one
            // detail row, or indexing [0] throws.
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                ListDocumentBLL bllListDoc = new ListDocumentBLL(ReportControl.getLoginInfo());
                IList<ListDocument> lista = bllListDoc.SelectListDocument(txtFolio.Text);
                ListDocumentDetailBLL bllLDetail = new ListDocumentDetailBLL(ReportControl.getLoginInfo());
                IList<ListDocumentDetail> lstListDocDetail = bllLDetail.GetListDocumentDetail(lista[0].IdListDocument);
                
                // The script is registered under the key "me", so a second registration under that
                // key in the same response is ignored.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('../Reports/RelacionDocumentos.aspx?IdPrepedimento=" + lstListDocDetail[0].IdPrepedimento.ToString() + "&idListDoc=" + lista[0].IdListDocument + "','PrintDocument','width=900,height=500,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
        }

        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            // Resets the form for a new search: the pedimento panel is shown, the header is
            // cleared and enabled again, and the saving buttons are hidden.
            phPedimentos.Visible = true;
            phRemesas.Visible = false;
            ClearFields();
            limpiaControles();
            inhabilitaControles(true);
            btnSearchDetails.Visible = true;
            btnEditHeader.Visible = false;
            btnApply.Visible = false;
            btnDelete.Visible = false;
        }

        /// <summary>
        /// Guarda los ids de los prepedimentos para usarlos al cargar los Pedimentos/remesas en el checkboxlist en posteriores ocasiones.
        /// </summary>
        public void GuardaRemesas()
        {
            // Stores the checked pedimento ids in VSPedimentos the same way GuardaIdsPedimentos
            // does, reading the pedimento list rather than the container list.
            IList<String> selectedIds = new List<String>();
            foreach (ListItem item in chlPedimentos.Items)
            {
                if (item.Selected)
                {
                    selectedIds.Add(item.Value);
                }
            }
            VSPedimentos = string.Join(",", selectedIds);
        }
        /// <summary>
        /// Verifica los campos requeridos.
        /// </summary>
        public bool Correct_Fields()
        {
            // Always returns true, so the field check in btnApply_Click never stops saving.
            return (true);
        }
        /// <summary>
        /// Valida los CAATs de las remesas seleccionadas.
        /// </summary>
        /// <returns>True si los CATTs de las remesas seleccionadas son iguales en todas.</returns>
        public bool validaCAAT()
        {
            // Checks that all containers involved share one CAAT: the checked containers, or when
            // none is checked, every container of the pedimentos in VSPedimentos. On a mismatch it
            // sets lblError and returns false. VSPedimentos must hold at least one id in that
            // case, because an empty string splits into one empty entry that Int32.Parse rejects.
            List<Int32> remeSelected = new List<Int32>();
            List<Int32> lstToConseg = new List<int>();
            List<Int32> lstToContConseg = new List<int>();
            RelacionDocumentosBLL bllRelDocs = new RelacionDocumentosBLL(ReportControl.getLoginInfo());

            foreach (ListItem item in chlRemesas.Items)
            {
                if (item.Selected)
                {
                    remeSelected.Add(Int32.Parse(item.Value));
                }
            }
            if (remeSelected.Count == 0)
            {
                string[] array = VSPedimentos.Split(new char[] { ',' });
                foreach (string value in array)
                {
                    IList<RelacionDocumentos> list2 = bllRelDocs.SelectIdContainersByIdPerepedimento(Int32.Parse(value));
                    foreach (RelacionDocumentos item in list2)
                    {
                        // Collects each container id once across all pedimentos.
                        if (!lstToContConseg.Contains(item.IdContainer))
                        {
                            lstToContConseg.Add(item.IdContainer);
                        }
                    }
                }
            }
            // && binds tighter than ||, so each list is validated only when it is non-empty; at
            // most one of the two lists can be non-empty here.
            if (remeSelected.Count > 0 && !CAATValidos(remeSelected) || lstToContConseg.Count > 0 && !CAATValidos(lstToContConseg))
            {
                if (remeSelected.Count > 0)
                {
                    // The message depends on which list failed, checked containers or all
                    // containers of the pedimentos.
                    lblError.Text = Resources.Errors.ErrorNotHaveTheSameCAAT;
                }
                else
                {
                    if (lstToContConseg.Count > 0)
                    {
                        lblError.Text = Resources.Errors.ErrorRemesasNotHaveTheSameCAAT;
                    }
                }
                return false;
            }
            else
            {
                string checkString = string.Empty;
                if (remeSelected.Count > 0)
                {
                    checkString = GetCAAT(remeSelected[0]);
                }
                else
                {
                    if (lstToContConseg.Count > 0)
                    {
                        checkString = GetCAAT(lstToContConseg[0]);
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Actualizar o generar nuevo DODA
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // Saves the document list: it validates the CAATs, builds the header from the form,
            // inserts the header or reuses the one with the same folio, then replaces the detail
            // rows with the checked container or invoice rows. Without a folio it shows the folio
            // dialog instead. The release button is rechecked at the end in all cases, with id 0
            // when nothing was saved.
            LoginInfo loginInfo = ReportControl.getLoginInfo();
            lblError.Text = "";
            ListDocument listDocument = new ListDocument();
            ListDocumentDetail listDocumentDetail = new ListDocumentDetail();
            ListDocumentBLL lDocBLL = new ListDocumentBLL(loginInfo);
            ListDocumentDetailBLL lDocDetBLL = new ListDocumentDetailBLL(loginInfo);
            System.Globalization.CultureInfo culture = CultureInfo.InvariantCulture;
            int idListDoc = 0;
            if (validaCAAT())
            {
                if (Correct_Fields())
                {
                    
                    // Placeholder drop-downs and the "0" carrier leave the corresponding header
                    // fields at their defaults.
                    if (ddlPatente.SelectedValue != "-1")
                        listDocument.IdPatente = Int32.Parse(ddlPatente.SelectedValue);
                    if (ddlAduanaDespacho.SelectedValue != "-1")
                        listDocument.IdAduana = Int32.Parse(ddlAduanaDespacho.SelectedValue);
                    if (aTxtCarrier.valueID != "0")
                        listDocument.IdCarrier = Int32.Parse(aTxtCarrier.valueID);
                    if (!string.IsNullOrEmpty(lblCAAT.Text))
                        listDocument.CAAT = lblCAAT.Text;
                    if (dtpFechaEmision.SelectedValue.HasValue)
                        listDocument.ReleaseDate = (DateTime)dtpFechaEmision.SelectedValue;
                    if (!string.IsNullOrEmpty(txtFolio.Text))
                        listDocument.Folio = txtFolio.Text;
                    bool cValue = radTipoOperacionImpo.Checked;
                    if (cValue == true)
                        listDocument.OperationType = '1';
                    else
                        listDocument.OperationType = '2';
                    listDocument.ModifiedDate = null;
                    listDocument.Login = loginInfo.Login;

                    //actualiza la fecha de emision del DODA
                    if (dtpFechaEmision != null && dtpFechaEmision.SelectedValue != null && dtpFechaEmision.SelectedValue.HasValue && !string.IsNullOrEmpty(txtFolio.Text))
                    {
                        ListDocument ListDocument = new ListDocument();
                        ListDocument.Folio = txtFolio.Text;
                        IList<ListDocument> listaRes = lDocBLL.SelectListDocumentByFolio(ListDocument);
                        if (listaRes != null && listaRes.Count > 0)
                        {
                            ListDocument.IdListDocument = listaRes[0].IdListDocument;
                            ListDocument.ReleaseDate = (DateTime)dtpFechaEmision.SelectedValue;
                            lDocBLL.UpdateReleaseDate(ListDocument);
                        }
                    }
                    bool noRepeat = false;
                    ListDocumentBLL objLDBLL = new ListDocumentBLL(loginInfo);
                    // Automatic numbering applies only with an empty folio; the generated number
                    // is written back to the text box and used as the folio.
                    if (txtFolio.Text == "" && chkAutogenerate.Checked)
                    {
                        txtFolio.Text = objLDBLL.GetListDocNumber(listDocument.IdPatente, "1", listDocument.IdAduana);
                    }
                    else
                    {
                        ListDocument objLD = new ListDocument();
                        objLD.Folio = txtFolio.Text;
                        IList<ListDocument> lstListDoc = objLDBLL.SelectListDocument(objLD.Folio);
                        // A typed folio that already exists marks the header as a repeat, so it is
                        // reused rather than inserted again.
                        if (lstListDoc.Count > 0)
                            noRepeat = true;
                    }
                    // Set the folio
                    listDocument.Folio = txtFolio.Text;
                    if (!string.IsNullOrEmpty(listDocument.Folio))
                    {
                        // A new header is inserted only when the BLL finds no matching document
                        // and the folio is not a repeat; otherwise the id of the first document
                        // with this folio is used.
                        if (lDocBLL.ExistListDocument(listDocument) == 0 && !noRepeat)
                        {
                            idListDoc = lDocBLL.InsertListDocument(listDocument);
                        }
                        else
                        {
                            idListDoc = lDocBLL.SelectListDocument(listDocument.Folio)[0].IdListDocument;
                        }
                        List<Int32> remeSelected = new List<Int32>();

                        // Collects the checked container-list values, which are container or
                        // invoice ids depending on the row.
                        foreach (ListItem item in chlRemesas.Items)
                        {
                            if (item.Selected)
                            {
                                remeSelected.Add(Int32.Parse(item.Value));
                            }
                        }

                        IList<ListDocument> list = new List<ListDocument>();
                        IList<String> selectedIds = new List<String>();

                        // After header editing the session flag is consumed here so it applies to
                        // one save only; the pedimento selection already in VSPedimentos is kept.
                        if (Session["EditHeader"] != null)
                        {
                            list = lDocBLL.SearchListDocumentById(IdListDoc);
                            Session["EditHeader"] = null;
                        }
                        else if (IdListDoc != -1)
                        {
                            IList<ListDocumentDetail> lstListDocD = new List<ListDocumentDetail>();
                            ListDocumentDetailBLL listDocDBLL = new ListDocumentDetailBLL(ReportControl.getLoginInfo());
                            lstListDocD = listDocDBLL.GetListDocumentDetail(IdListDoc);
                            if (lstListDocD != null && lstListDocD.Count > 0)
                            {
                                list = lDocBLL.SearchListDocumentById(IdListDoc);
                                foreach (ListDocument item in list)
                                {
                                    selectedIds.Add(item.IdPrepedimento.ToString());
                                }
                                VSPedimentos = string.Join(",", selectedIds);
                            }
                        }
                        else
                        {
                            list = lDocBLL.SearchListDocumentById(idListDoc);
                        }
                        // Loads the report rows of the pedimentos in VSPedimentos without
                        // rebinding, to match them with the checked ids.
                        List<RelacionDocumentos> list3 = CargaRemesas(0);
                        List<RelacionDocumentos> cToCons = new List<RelacionDocumentos>();
                        if (list3 != null)
                        {
                            // Keeps every report row whose container id was checked; one id can
                            // match several rows.
                            foreach (int idContainer in remeSelected)
                            {
                                foreach (RelacionDocumentos item in list3)
                                {
                                    if (idContainer == item.IdContainer)
                                    {
                                        cToCons.Add(item);
                                    }
                                }
                            }
                            // The old detail is deleted only when at least one row matched, so a
                            // save with nothing checked leaves the stored detail untouched.
                            if (cToCons.Count > 0)
                            {
                                lDocDetBLL.DeleteByIdListDocDetail(idListDoc);
                                foreach (RelacionDocumentos item in cToCons)
                                {
                                    listDocumentDetail = new ListDocumentDetail();
                                    listDocumentDetail.IdListDocument = idListDoc;
                                    listDocumentDetail.IdPrepedimento = item.IdPedimento;
                                    // A remesa number other than "0" stores the id as a container;
                                    // "0" stores it as an invoice, with the other field set to
                                    // null.
                                    if (string.Compare(item.NumeroRemesa, "0") != 0)
                                    {
                                        listDocumentDetail.IdContainer = item.IdContainer;
                                        listDocumentDetail.IdFactura = null;
                                    }
                                    else
                                    {
                                        listDocumentDetail.IdFactura = item.IdContainer;
                                        listDocumentDetail.IdContainer = null;
                                    }
                                    // The existence check keeps duplicate matches from inserting
                                    // the same detail row twice.
                                    if (lDocDetBLL.ExistListDocumentDetail(listDocumentDetail) == 0)
                                        lDocDetBLL.InsertListDocumentDetail(listDocumentDetail);
                                }
                            }

                        }
                        SecurityBLL bllSecurity = new SecurityBLL(ReportControl.getLoginInfo());
                        if (bllSecurity.IsInRole("1654"))
                            btnDelete.Visible = true;
                        else
                            btnDelete.Visible = false;
                        // After a save the document can be printed.
                        btnPrint.Visible = true;
                    }
                    else
                    {
                        // Nothing is saved without a folio; the dialog asks the user for one.
                        dlgFolio.VisibleOnLoad = true;
                    }
                }
            }
            ActivarBotonModulacion(idListDoc, lDocBLL);
        }

        protected void btnFolioYes_Click(object sender, EventArgs e)
        {
            dlgFolio.VisibleOnLoad = false;
        }
        /// <summary>
        /// Despliega mensaje de confirmacion y confirma la eliminacion de los prepedimentos del DODA actual.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Only shows the confirmation dialog; deletion happens in btnDeleteDoda_Click.
            dlgDeleteDoda.VisibleOnLoad = true;
        }
        protected void CloseDeleteDoda_Click(object sender, EventArgs e)
        {
            dlgDeleteDoda.VisibleOnLoad = false;
        }

        /// <summary>
        /// Elimina el DODA actual y todos los detalles de prepedimentos del mismo.
        /// </summary>
        protected void btnDeleteDoda_Click(object sender, EventArgs e)
        {
            // Deletes the document found by the folio text: detail rows first, then the header,
            // and then starts a new page. Any failure, including a folio with no stored document,
            // shows the exception message in red instead.
            dlgDeleteDoda.VisibleOnLoad = false;
            try
            {
                btnDelete.Visible = false;
                ListDocument ld = new ListDocument();
                ListDocumentBLL lDocBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
                ListDocumentDetail lDocDetail = new ListDocumentDetail();
                ListDocumentDetailBLL lDocDetBLL = new ListDocumentDetailBLL(ReportControl.getLoginInfo());
                int idListDoc = lDocBLL.SelectListDocument(txtFolio.Text)[0].IdListDocument;
                IList<ListDocumentDetail> result = new List<ListDocumentDetail>();

                lDocDetBLL.DeleteByIdListDocDetail(idListDoc);
                lDocBLL.DeleteByIdListDoc(idListDoc);
                ResponseRedirect("Pag_RelacionDocumentos.aspx");
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                lblError.ForeColor = Color.Red;
            }
        }
        /// Buscar relaciones documentales.
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Loads the pedimentos when both drop-downs are chosen, otherwise clears the lists;
            // either way the header is locked and the container button shown.
            if (ddlPatente.SelectedValue != "-1" && ddlAduanaDespacho.SelectedValue != "-1")
            {
                CargaPedimentos();
            }
            else
            {
                RemueveItems();
            }
            inhabilitaControles(false);
            btnSearchDetails.Visible = false;
            btnEditHeader.Visible = true;
            btnChangeVehiclesNumbers.Visible = true;
        }

        public void inhabilitaControles(bool habilitar)
        {
            // Enables or disables all header inputs together; false is used while a list is shown
            // so the header stays consistent with it.
            txtFolio.Enabled = habilitar;
            ddlAduanaDespacho.Enabled = habilitar;
            ddlPatente.Enabled = habilitar;
            aTxtCarrier.Enabled(habilitar);
            lblCAAT.Enabled = habilitar;
            radTipoOperacionExpo.Enabled = habilitar;
            radTipoOperacionImpo.Enabled = habilitar;
        }

        protected void btnEditHeader_Click(object sender, EventArgs e)
        {
            // Only opens the edit-header dialog; the stored detail is removed in
            // btnContinueEdit_Click.
            dlgEditHeader.VisibleOnLoad = true;
        }

        protected void btnContinueEdit_Click(object sender, EventArgs e)
         {
            // Unlocks the header except the folio, clears both lists and deletes every stored
            // detail row of the document at once. Session["EditHeader"] then tells the next
            // btnApply_Click to keep the newly chosen pedimentos.
            inhabilitaControles(true);
            btnEditHeader.Visible = false;
            btnSearchDetails.Visible = true;
            RemueveItems();
            phPedimentos.Visible = true;
            phRemesas.Visible = false;
            btnChangeVehiclesNumbers.Visible = false;
            btnApply.Visible = false;
            btnDelete.Visible = false;
            txtFolio.Enabled = false;
            ListDocumentDetailBLL objDetailBLL = new ListDocumentDetailBLL(ReportControl.getLoginInfo());
            objDetailBLL.DeleteByIdListDocDetail(this.IdListDoc);
            dlgEditHeader.VisibleOnLoad = false;
            Session["EditHeader"] = true;
        }

        protected void btnCancelEdit_Click(object sender, EventArgs e)
        {
            dlgEditHeader.VisibleOnLoad = false;
        }

        public void limpiaControles()
        {
            // Setting the drop-downs to "-1" relies on the placeholder items added by LoadAduanas
            // and LoadPatentes.
            txtFolio.Text = "";
            ddlAduanaDespacho.SelectedValue = "-1";
            ddlPatente.SelectedValue = "-1";
            aTxtCarrier.valueID = "0";
            aTxtCarrier.Text = "";
            lblCAAT.Text = "";
            lblError.Text = "";
        }

        /*liberacion de mercancia*/
        protected void btnLiberacionMercancia_OnClick(object sender, EventArgs e)
        {
            // Only opens the confirmation dialog; the release runs in the Yes handler.
            dlgConfirmarLiberarMercancia.VisibleOnLoad = true;
        }
        protected void btnConfirmarLiberarMercanciaNo_OnClick(object sender, EventArgs e)
        {
            dlgConfirmarLiberarMercancia.VisibleOnLoad = false;
        }
        protected void btnConfirmarLiberarMercanciaYes_OnClick(object sender, EventArgs e)
        {
            // Releases the document in IdListDoc: it locks the editing controls first, then asks
            // the BLL to release the document, its pedimentos, invoices and shipments, in that
            // order.
            LoginInfo loginInfo = ReportControl.getLoginInfo();
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            ListDocument listDocument = new ListDocument();
            listDocument.IdListDocument = IdListDoc;
            listDocument.Login = loginInfo.Login;

            BloquearCamposMercanciaLiberada();
            LiberarMercanciaListDocument(listDocument);
            LiberarMercanciaPedimentos(listDocument);
            LiberarMercanciaFacturas(listDocument);
            LiberarMercanciaEmbarques(listDocument);
            dlgConfirmarLiberarMercancia.VisibleOnLoad = false;
        }
        public void BloquearCamposMercanciaLiberada()
        {
            // Disables every control that could change the document's content and hides the
            // new-search button; the CAAT and the header drop-downs are not touched here.
            chkAutogenerate.Enabled = false;
            btnEditHeader.Enabled = false;
            dtpFechaEmision.Enabled = false;
            chlRemesas.Enabled = false;
            chlPedimentos.Enabled = false;
            txtFiltroPedimentos.Disabled = true;
            chkSelectAll.Enabled = false;
            btnApply.Enabled = false;
            btnDelete.Enabled = false;
            btnLiberacionMercancia.Enabled = false;
            btnNewSearch.Visible = false;
        }
        public void LiberarMercanciaListDocument(ListDocument listDocument)
        {
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            // After the BLL release, a RelacionDocumentosModulated object is created, given the
            // document id and disposed at the end of the using block; any effect it has comes from
            // its own members.
            listDocumentBLL.LiberarMercanciaListDocument(listDocument);
            using (SupplyTrack.Events.RelacionDocumentosModulated modulated = new SupplyTrack.Events.RelacionDocumentosModulated())
            {
                modulated.IdListDocument = listDocument.IdListDocument;
            }
        }
        public void LiberarMercanciaPedimentos(ListDocument listDocument)
        {
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            // Releases the document's pedimentos through the BLL.
            listDocumentBLL.LiberarMercanciaPedimentos(listDocument);
        }
        public void LiberarMercanciaFacturas(ListDocument listDocument)
        {
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            // Releases the document's invoices through the BLL.
            listDocumentBLL.LiberarMercanciaFacturas(listDocument);

        }
        public void LiberarMercanciaEmbarques(ListDocument listDocument)
        {
            ListDocumentBLL listDocumentBLL = new ListDocumentBLL(ReportControl.getLoginInfo());
            // Releases the document's shipments through the BLL.
            listDocumentBLL.LiberarMercanciaEmbarques(listDocument);
        }
        public void ActivarBotonModulacion(int idDocumentList, ListDocumentBLL objBLLListDocument)
        {
            // Shows the release button for users in this role when the document has related
            // pedimentos, and stores the id through the IdListDoc setter for the rest of this
            // request.
            SecurityBLL bllSecurity = new SecurityBLL(ReportControl.getLoginInfo());
            if (bllSecurity.IsInRole("1669"))
            {
                if (objBLLListDocument.HasPedimentosRelated(idDocumentList))
                {
                    btnLiberacionMercancia.Visible = true;
                    IdListDoc = idDocumentList;
                }
            }
        }

        protected void btnBloquearContMultiples_Click(object sender, EventArgs e)
        {

        }
    }
}
