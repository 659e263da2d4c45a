/*
 * Receives pipe-delimited GLOSA text uploads, stores their rows, and shows an audit summary for
 * one recorded load. An upload request carries the load number in an IdFile header and the file
 * name in a name field; Page_Load takes the layout code from that name and passes the stream to a
 * matching parser such as processingGlosa503 or processingGlosa506. Those two parsers each record
 * one file item, write every data row through GLOSABLL, log field and row errors as item details,
 * and store the row and success counts. A request with Audit in the query string reads the load
 * back, counts its registers with QtyRegisters and fills the summary labels, while the session
 * flags ValidRFC and SendN decide whether uploads are parsed and which notification or message
 * appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using SupplyTrack.Objects;
using System.IO;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using DrameTec;
using System.Resources;
using System.Security.Cryptography;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        #region Page Objects

        /// <summary>
        /// Rebuilt on every request in Page_Load from the resource base name held in the AppStrings
        /// application setting, so its value never carries over from an earlier request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected Label lblTitle;
        protected Button btnNew;
        protected Button btnBuscar;
        /// <summary>
        /// Hidden on the first request and made visible again only when the session reports an
        /// invalid RFC.
        /// </summary>
        protected HtmlTableRow trBody;
        protected Label lblReference;
        protected HtmlInputText txtReference;
        protected System.Web.UI.WebControls.Image Image3;
        protected System.Web.UI.WebControls.Label LabelNota;
        protected Label lblInvalidRFC;
        protected System.Web.UI.WebControls.Label FechaCarga;
        protected System.Web.UI.WebControls.Label LabelFecha;
        protected System.Web.UI.WebControls.LinkButton lnkLayout;
        /// <summary>
        /// Hidden when the audit summary for a load is shown.
        /// </summary>
        protected HtmlTableRow trRow;
        protected HtmlTableRow trSearch;
        protected UpdatePanel updatePanelMain;
        protected UpdatePanel updatePanel1;
        protected HtmlTableRow trSearchBy;
        protected RadioButton rdbByDate;
        protected RadioButton rdbByReference;
        protected HtmlTableRow trSearchByDates;
        protected HtmlTableCell tdByDates;
        protected TextBox txtDateFrom;
        protected DrameTec.Calendar2.Calendar calFrom;
        protected AjaxControlToolkit.MaskedEditExtender meeDateFrom;
        protected AjaxControlToolkit.MaskedEditValidator mevDateFrom;
        protected RequiredFieldValidator rfvtxtDateFrom;
        protected TextBox txtDateTo;
        protected DrameTec.Calendar2.Calendar calTo;
        protected AjaxControlToolkit.MaskedEditExtender meeDateTo;
        protected RequiredFieldValidator rfvtxtDateTo;
        protected AjaxControlToolkit.MaskedEditValidator mevDateTo;
        protected HtmlTableRow trSearchByReference;
        protected HtmlTableCell tdByReference;
        protected Label lblSearchReference;
        protected TextBox txtSearchReference;
        protected RequiredFieldValidator rfvSearchReference;
        protected HtmlImage imgSearch;
        protected Button btnSearchReference;
        protected Label lblMessageSearch;
        protected GridView grdResultSearch;
        protected HtmlTableRow trSearchSummary;
        protected Label lblSearchFilesLoaded;
        protected Label lblSearchFilesWithoutLoad;
        protected Label lblSearchQtyImportExport;
        protected Label lblProcessingSummary;
        protected System.Web.UI.WebControls.Image imgSearchCreados;
        protected Label lblSearchCreados;
        protected System.Web.UI.WebControls.Image imgSearchIncompletos;
        protected Label lblSearchIncompletos;
        protected System.Web.UI.WebControls.Image imgSearchNoCreados;
        protected Label lblSearchNoCreados;
        protected Label lblSearchMsgCreated;
        protected HyperLink hlSearchViewCreated;
        protected HtmlTableRow trSearchAudit;
        protected LinkButton SearchLinkAudit;
        protected Label Label6;
        protected HyperLink HyperLink1;
        protected Label Label7;
        protected UpdatePanel updatePanel2;
        protected HtmlTableRow trGLOSA;
        protected HtmlTableRow trNivel1;
        protected Label lblFilesLoaded;
        protected Label lblFilesWithoutLoad;
        protected Label lblQtyImportExport;
        protected HtmlTableRow trPedimentosCreados;
        protected Label lblAuditSummary;
        protected System.Web.UI.WebControls.Image imgCreados;
        protected Label lblCreados;
        protected System.Web.UI.WebControls.Image imgIncompletos;
        protected Label lblIncompletos;
        protected System.Web.UI.WebControls.Image imgNoCreados;
        protected Label lblNoCreados;
        protected Label lblMsgCreados;
        protected HyperLink hlViewCreated;
        protected Label loadDetail;
        protected HyperLink ClikLoadDetail;
        protected Label loadDetail22;
        protected Label Label1;
        protected Label Label2;
        protected Label Label3;
        protected HyperLink hLinkButtonInsert;
        protected HtmlTableRow trAudit;
        protected Label LabelImpoExport;
        protected LinkButton LinkButtonClickHere;
        protected HtmlTableRow trNivel2;
        protected HtmlTableCell tdNivel2;
        protected Label titleN2;
        protected GridView grdNivel2;
        protected HtmlTableRow trNivel3;
        protected HtmlTableCell tdNivel3;
        protected Label titleN3;
        protected GridView GridNivel3;
        protected HtmlTableRow trNivelList;
        protected HtmlTableCell tdList;
        protected Label lblFileDetails;
        protected GridView GridList;
        protected HtmlTableRow trNivel4;
        protected HtmlTableCell tdNivel4;
        protected System.Web.UI.WebControls.Label titleN4;
        protected System.Web.UI.WebControls.GridView GridAudit;

        #endregion

        #region Properties

        /// <summary>
        /// Backed by the ViewState key lstWrong, so the list survives postbacks of this page only
        /// and is null until something assigns it. Anything stored here must be serializable for
        /// ViewState to persist it.
        /// </summary>
        public IList<Pedimento> ListPedimetosWrong
        {
            get
            {
                IList<Pedimento> wrongData = (IList<Pedimento>)ViewState["lstWrong"];
                return wrongData;
            }
            set { ViewState["lstWrong"] = value; }
        }


        /// <summary>
        /// Backed by the ViewState key lstPedimentosToFill. It returns null until assigned and
        /// follows the same ViewState serialization rule as ListPedimetosWrong.
        /// </summary>
        public IList<Pedimento> lstPedimentosToFill
        {
            get
            {
                IList<Pedimento> listPedimento = (IList<Pedimento>)ViewState["lstPedimentosToFill"];
                return listPedimento;
            }
            set { ViewState["lstPedimentosToFill"] = value; }

        }

        /// <summary>
        /// A ViewState flag separate from IsPostBack. It reads false when nothing has stored it,
        /// and the audit view loads pedimentos through SelectGLOSAPedimentos only while it is
        /// false.
        /// </summary>
        public bool postback
        {
            get
            {
                bool postb = false;
                if (ViewState["post"] != null)
                    postb = (bool)ViewState["post"];

                return postb;
            }
            set { ViewState["post"] = value; }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Handles three kinds of request in order: session-flag upkeep, parsing of an uploaded
        /// file, then display of either the invalid-RFC message or the audit summary. The upload
        /// and display steps run on every request, first loads and postbacks alike.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // On the first request the user's rights are checked and the invalid-RFC notification
            // may be sent once.
            if (!IsPostBack)
            {
                trBody.Visible = false;
                VerifyUserRights();
                // The notification is sent only when ValidRFC has been stored as false and SendN
                // is true; SendN must hold a bool whenever ValidRFC is false, because the cast
                // needs a value.
                if (Session["ValidRFC"] != null && !(bool)Session["ValidRFC"] && (bool)Session["SendN"])
                {
                    // Here the load number comes from the IdFile request header, not the query
                    // string, and int.Parse throws if the header is absent or not numeric.
                    int idFile = int.Parse(Request.Headers["IdFile"]);
                    PedimentoBLL bll = new PedimentoBLL(getLoginInfo());
                    bll.SendInvalidRfcGlosaDataStageNotification(idFile);
                    // Clearing SendN keeps later first-time requests from sending the same
                    // notification again until a postback sets it back to true.
                    Session["SendN"] = false;
                }
            }
            else
            {
                // HttpSessionState.Add overwrites existing items, so every postback resets both
                // flags to true, which re-enables upload parsing and clears any invalid-RFC state.
                Session.Add("SendN", true);
                Session.Add("ValidRFC", true);
            }
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            // Uploads are parsed only when ValidRFC is present and true; on a first request with
            // no ValidRFC stored, any posted file is ignored.
            if (Request.Files.Count > 0 && Session["ValidRFC"] != null && (bool)Session["ValidRFC"])
            {
                // The IdFile header names the load that every file item and detail row is attached
                // to.
                int filename = int.Parse(Request.Headers["IdFile"]);
                int chunk = Request["chunk"] != null ? int.Parse(Request["chunk"]) : 0;
                // When no name is sent the value is empty, and splitting it yields a single token,
                // so the name must contain at least one '_' or '.' for word[1] to exist.
                string name = Request["name"] != null ? Request["name"] : string.Empty;

                var file = Request.Files[0];
                // The false argument turns off byte-order-mark detection, so the text is read as
                // UTF-8, the reader's default. The reader is disposed when the parser returns, so
                // each parser must finish reading inside its call.
                using (StreamReader reader = new StreamReader(file.InputStream, false))
                {
                    char[] delimiterChars = { '_', '.' };
                    // For example, a name like ABC_503.txt splits into ABC, 503 and txt, and
                    // word[1] equal to 503 routes the stream to processingGlosa503.
                    string[] word = name.Split(delimiterChars);
                    GLOSABLL cusH = new GLOSABLL(getLoginInfo());

                    // Only the second token picks the parser. The match is exact and
                    // case-sensitive, so tokens such as Sel and Inci must appear exactly as
                    // written.
                    switch (word[1])
                    {
                        case "501":
                            processingGlosa501(filename, reader, name);
                            break;
                        case "502":
                            processingGLOSA502(filename, reader, name);
                            break;
                        case "503":
                            processingGlosa503(filename, reader, name);
                            break;
                        case "504":
                            processingGlosa504(filename, reader, name);
                            break;
                        case "505":
                            processingGLOSA505(filename, reader, name);
                            break;
                        case "506":
                            processingGlosa506(filename, reader, name);
                            break;
                        case "507":
                            processingGlosa507(filename, reader, name);
                            break;
                        case "508":
                            processingGLOSA508(filename, reader, name);
                            break;
                        case "509":
                            processingGlosa509(filename, reader, name);
                            break;
                        case "510":
                            processingGlosa510(filename, reader, name);
                            break;
                        case "511":
                            processingGLOSA511(filename, reader, name);
                            break;
                        case "512":
                            processingGlosa512(filename, reader, name);
                            break;
                        case "520":
                            processingGlosa520(filename, reader, name);
                            break;
                        case "551":
                            processingGLOSA551(filename, reader, name);
                            break;
                        case "552":
                            processingGlosa552(filename, reader, name);
                            break;
                        case "553":
                            processingGlosa553(filename, reader, name);
                            break;
                        case "554":
                            processingGLOSA554(filename, reader, name);
                            break;
                        case "555":
                            processingGlosa555(filename, reader, name);
                            break;
                        case "556":
                            processingGlosa556(filename, reader, name);
                            break;
                        case "557":
                            processingGLOSA557(filename, reader, name);
                            break;
                        case "558":
                            processingGlosa558(filename, reader, name);
                            break;
                        case "701":
                            processingGlosa701(filename, reader, name);
                            break;
                        case "702":
                            processingGLOSA702(filename, reader, name);
                            break;

                        case "Sel":
                            processingGlosaSeleccionAutomatizada(filename, reader, name);                            
                            break;
                            
                        case "Inci":
                            processingGlosaIncidencias(filename, reader, name);                            
                            break;

                        // An unrecognised code only records a file item under the load; no rows
                        // are read, no details are logged and no counts are stored for it.
                        default:
                            GLOSAFilesLoadedBLL cus = new GLOSAFilesLoadedBLL(getLoginInfo());
                            GLOSAFilesLoadedItem cusI = new GLOSAFilesLoadedItem();
                            cusI = cus.InsertFileItem(filename, name);
                            break;
                    }

                }
                

            }

            // An invalid RFC takes priority over the audit view. The body row and message are
            // shown, and the client function ShowButton is run once the page loads.
            if (Session["ValidRFC"] != null && !(bool)Session["ValidRFC"])
            {
                trBody.Visible = true;
                lblInvalidRFC.Visible = true;
                ClientScript.RegisterStartupScript(this.GetType(), "ShowButton", "ShowButton();", true);

            }

            else if (Request.QueryString["Audit"] != null && Session["ValidRFC"] != null)
            {
                PedimentoBLL bll = new PedimentoBLL(getLoginInfo());
                // The summary is built only when ValidRFC is true. When it is false, the first
                // branch above has already handled the request.
                if ((bool)Session["ValidRFC"])
                {
                    trRow.Visible = false;
                    // In the audit view the load number comes from the query string, whereas
                    // uploads send it in a header; a missing or non-numeric value throws here.
                    int idFile = int.Parse(Request.QueryString["IdFile"]);
                    string uploadError = string.Empty;
                    if (Session["UploadError"] != null)
                    {
                        uploadError = Session["UploadError"].ToString();

                    }
                    GLOSAFilesLoadedDAL fileDAL = new GLOSAFilesLoadedDAL();
                    GLOSAFilesLoaded fileLoad = new GLOSAFilesLoaded();
                    // The load record supplies the load date shown in day/month/year order with
                    // 24-hour hours and minutes.
                    fileLoad = fileDAL.Select(idFile);
                    LabelFecha.Text = fileLoad.LoadDate.ToString("dd/MM/yyyy HH:mm");
                    LabelFecha.Visible = true;
                    FechaCarga.Visible = true;
                    // The files query value is shown as passed, without parsing or checking.
                    lblFilesLoaded.Text = Request.QueryString["files"] + " " + Resources.SupplyTrack.FilesUpload;
                    // The count of files not loaded is shown only when WrongType is present and
                    // not the text 0.
                    if (Request.QueryString["WrongType"] != null && Request.QueryString["WrongType"] != "0")
                    {
                        lblFilesWithoutLoad.Text = Request.QueryString["WrongType"] + " " + Resources.SupplyTrack.FilesWithoutLoading;
                        lblFilesWithoutLoad.Visible = true;
                    }

                    // The register count is the number of rows QtyRegisters gets back for this
                    // load, turned into text.
                    string count = QtyRegisters(idFile.ToString());
                    lblQtyImportExport.Text = Resources.SupplyTrack.ThereAre + " " + count + " " + Resources.SupplyTrack.PedimentosGLOSA;
                    // Called on every audit request for this load, postbacks included.
                    UpdateLoadComplete(idFile);

                    // Relies on the ViewState flag, not IsPostBack, so the pedimento selection
                    // runs again on postbacks until that flag is set to true.
                    if (!postback)
                    {
                        SelectGLOSAPedimentos(idFile);
                    }

                    // The success notification is sent on every audit request with a valid RFC,
                    // postbacks included, not once per load.
                    PedimentoBLL successGlosa = new PedimentoBLL(getLoginInfo());
                    successGlosa.SendSuccessGlosaDataStageNotification(idFile);
                }
            }
        }


        /// <summary>
        /// A static page web method, so there is no page instance; the login comes from the static
        /// getLoginInfo, and the load date is the server's local time. The result of the insert is
        /// returned to the caller as text.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string insertLoad(string FileName)
        {
            GLOSAFilesLoaded gLOSA = new GLOSAFilesLoaded();
            GLOSAFilesLoadedDAL gLOSADal = new GLOSAFilesLoadedDAL();
            gLOSA.FileName = FileName;
            gLOSA.LoadDate = DateTime.Now;
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            gLOSA.Login = loginInfo.Login;
            return gLOSADal.Insert(gLOSA).ToString();
        }

        /// <summary>
        /// A static web method also called from Page_Load. It returns how many rows
        /// SelectQtyRegisters finds for the load; three rows give the text 3, and no rows give 0.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string QtyRegisters(string Idfile)
        {
            // A non-numeric id throws FormatException before any query runs.
            int id = int.Parse(Idfile);
            GLOSAFinder filter = new GLOSAFinder();
            IList<GLOSA> lstGlosa = new List<GLOSA>();
            GLOSADAL gLOSADal = new GLOSADAL();
            filter.IdField = id;
            lstGlosa = gLOSADal.SelectQtyRegisters(filter);
            int infoReg2 = lstGlosa.Count - 1;
            string qtyCount = lstGlosa.Count.ToString();
            return qtyCount;
        }

        #region GLOSA LAYOUTS


        /// <summary>
        /// Parses a pipe-delimited file of guide rows: patente, pedimento, customs section, guide
        /// number, guide type and real payment date. The first line is taken as a header and
        /// skipped. Each field is read inside its own try, so one bad field logs an ErrorField
        /// detail but does not stop the row, and each row is then stored with InsertGuides.
        /// </summary>
        protected void processingGlosa503(int idfile, StreamReader reader, string identity)
        {
            LoginInfo loginLate = getLoginInfo();
            GLOSABLL glosa = new GLOSABLL(loginLate);
            GLOSAFilesLoadedBLL gla = new GLOSAFilesLoadedBLL(loginLate);
            GLOSAFilesLoadedItem glaI = new GLOSAFilesLoadedItem();

            // The file item is recorded before any reading so that every detail can point to its
            // IdFileItem. This call sits outside the try, so a failure here reaches the caller and
            // nothing is logged.
            glaI = gla.InsertFileItem(idfile, identity);
            GLOSA gloF = new GLOSA();

            IList<GLOSA> GLOSAList = new List<GLOSA>();
            string line = null;
            string[] val;
            int success = 0;
            int counter = 0;

            try
            {
                // Skips the header line; a file with only a header still gets counts of 0 rows and
                // 0 successes.
                line = reader.ReadLine();
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        GLOSA glos = new GLOSA();
                        // Split keeps empty fields and always returns at least one element, so
                        // val[0] always exists. A short line makes the higher indexes throw, and
                        // each of those is logged as an error for its own field.
                        val = line.Split('|');

                        #region Patente Aduanal
                        // Each field's try limits a failure to that field. The row is still
                        // inserted with the field left at its default value.
                        try
                        {
                            glos.IdField = idfile;

                            // Longer values are cut, not rejected; for example, a patente of
                            // 123456 is stored as 1234 with no error logged.
                            if(val[0].Length > 4)
                                val[0] = val[0].Substring(0, 4);
                            glos.Patente = val[0];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Patente Aduanal";
                            detailP.FieldType = "CARACTER (4)";
                            // The stored value is capped at 100 characters plus an ellipsis, so a
                            // 130-character value is saved as 103 characters.
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            // RegisterIndex is the zero-based position among data rows, header
                            // excluded, so the first row after the header is 0.
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Número de Documento
                        try
                        {

                            if (val[1].Length > 7)
                                val[1] = val[1].Substring(0, 7);
                            glos.Pedimento = val[1];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Numero de pedimento";
                            detailP.FieldType = "CARACTER (7)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Clave de Sección Aduanera de Despacho
                        try
                        {

                            if (val[2].Length > 3)
                                val[2] = val[2].Substring(0, 3);
                            glos.CustomSection = val[2];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Clave de sección aduanera de despacho";
                            detailP.FieldType = "CARACTER (3)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Número de Guía o Manifiesto

                        try
                        {

                            if (val[3].Length > 20)
                                val[3] = val[3].Substring(0, 20);
                            glos.GuideNumber = val[3];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Número de guía o manifiesto";
                            detailP.FieldType = "CARACTER (20)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Clave de Tipo de Guía

                        try
                        {

                            if (val[4].Length > 1)
                                val[4] = val[4].Substring(0, 1);
                            glos.GuideType = val[4];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Clave de tipo de guía";
                            detailP.FieldType = "CARACTER (1)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Fecha de Pago Real

                        try
                        {
                            // DateTime.Parse uses the server's current culture, so the same text
                            // can parse differently, or fail, under another culture setting.
                            glos.RealPaymentDate = DateTime.Parse(val[5]);
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Fecha de pago real";
                            detailP.FieldType = "FECHA";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion


                        // The row is inserted even when some fields failed above. Only an
                        // exception from this insert, or anything else in the row body, sends the
                        // row to the register-level catch.
                        glosa.InsertGuides(glos);
                        // success counts rows that were inserted, including rows that logged field
                        // errors.
                        success++;

                    }
                    catch (Exception exp)
                    {
                        // A register-level failure logs the row's index and the exception only,
                        // with no field name, type or value.
                        var detailP = new GLOSAFilesLoadedItemDetail();
                        detailP.IdFileItem = glaI.IdFileItem;

                        detailP.DetailTypeCode = "ErrorRegister";
                        detailP.ErrorMessage = "Error: " + exp.ToString();
                        detailP.RegisterIndex = counter;
                        gla.InsertFileItemDetail(detailP);
                    }

                    // Incremented for every data row whatever its outcome, so it ends as the
                    // number of data rows read.
                    counter++;

                }
                // For example, 10 data rows of which 2 fail to insert store 10 rows and 8
                // successes. This is skipped if reading the stream itself fails.
                gla.UpdateFileItem(glaI, counter, success);

               
            }
            catch (Exception exp)
            {
                // Reached only by a failure outside the per-row handling, such as a stream read
                // error. The detail has no RegisterIndex, and the counts for the item are never
                // stored.
                var detailP = new GLOSAFilesLoadedItemDetail();
                detailP.IdFileItem = glaI.IdFileItem;
                detailP.DetailTypeCode = "ErrorRegister";
                detailP.ErrorMessage = "Error: " + exp.ToString();
                gla.InsertFileItemDetail(detailP);
            }
        }

        

        /// <summary>
        /// Parses a pipe-delimited file of date rows: patente, pedimento, customs section,
        /// date-type code, operation date and real payment date. It follows the same header skip,
        /// per-field error logging, counting and final UpdateFileItem call as processingGlosa503,
        /// but stores each row with InsertDates.
        /// </summary>
        protected void processingGlosa506(int idfile, StreamReader reader, string identity)
        {
            LoginInfo loginLate = getLoginInfo();
            GLOSABLL glosa = new GLOSABLL(loginLate);
            GLOSAFilesLoadedBLL gla = new GLOSAFilesLoadedBLL(loginLate);
            GLOSAFilesLoadedItem glaI = new GLOSAFilesLoadedItem();

            // As in the guide parser, the item is recorded outside the try, so a failure here
            // propagates uncaught.
            glaI = gla.InsertFileItem(idfile, identity);

            string line = "";
            string[] val;
            int counter = 0;
            int success = 0;

            //set header.
            try
            {
                // Discards the header line before the row loop.
                line = reader.ReadLine();

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        GLOSA glos = new GLOSA();
                        val = line.Split('|');
                        // Set outside the field tries, because assigning the load number cannot
                        // fail.
                        glos.IdField = idfile;

                        #region Patente Aduanal
                        try
                        {
                            if (val[0].Length > 4)
                                val[0] = val[0].Substring(0, 4);
                            glos.Patente = val[0];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Patente Aduanal";
                            detailP.FieldType = "CARACTER (4)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Número de Documento
                        try
                        {
                            if (val[1].Length > 7)
                                val[1] = val[1].Substring(0, 7);
                            glos.Pedimento = val[1];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Numero de pedimento";
                            detailP.FieldType = "CARÁCTER (7)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Clave de sección aduanera de despacho
                        try
                        {
                            if (val[2].Length > 3)
                                val[2] = val[2].Substring(0, 3);
                            glos.CustomSection = val[2];
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Clave de sección aduanera de despacho";
                            detailP.FieldType = "CARACTER (3)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Clave tipo de fecha
                        try
                        {
                            // The date-type code must be a whole number; text such as 1A, or a
                            // missing column, logs an ErrorField detail, and TypeDate keeps its
                            // default.
                            glos.TypeDate = int.Parse(val[3]);
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Clave de tipo de fecha";
                            detailP.FieldType = "ENTERO (2)";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }

                        #endregion

                        #region Fecha de operación
                        try
                        {
                            // Parsed with the current culture; a failure leaves OperationDate at
                            // its default and the row is still inserted.
                            glos.OperationDate = DateTime.Parse(val[4]);
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Fecha de operación";
                            detailP.FieldType = "FECHA";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        #region Fecha de pago real
                        try
                        {
                            // The real payment date is read from the sixth column, the same
                            // position as in the guide layout.
                            glos.RealPaymentDate = DateTime.Parse(val[5]);
                        }
                        catch (Exception exp)
                        {
                            var detailP = new GLOSAFilesLoadedItemDetail();
                            detailP.IdFileItem = glaI.IdFileItem;
                            detailP.DetailTypeCode = "ErrorField";
                            detailP.FieldName = "Fecha de validación o pago real";
                            detailP.FieldType = "FECHA";
                            detailP.FieldValue = val[0].Length <= 100 ? val[0] : val[0].Substring(0, 100) + "...";
                            detailP.ErrorMessage = "Error: " + exp.ToString();
                            detailP.RegisterIndex = counter;
                            gla.InsertFileItemDetail(detailP);
                        }
                        #endregion

                        // Rows with field errors still reach this insert, and only a failure here
                        // or elsewhere in the row body marks the row as a register error.
                        glosa.InsertDates(glos);
                        success++;

                    }
                    catch (Exception exp)
                    {
                        var detailP = new GLOSAFilesLoadedItemDetail();
                        detailP.IdFileItem = glaI.IdFileItem;

                        detailP.DetailTypeCode = "ErrorRegister";
                        detailP.ErrorMessage = "Error: " + exp.ToString();
                        detailP.RegisterIndex = counter;
                        gla.InsertFileItemDetail(detailP);
                    }

                    counter++;

                }
                // Stores the total data rows read and the number inserted, such as 5 and 5 when
                // every row goes in.
                gla.UpdateFileItem(glaI, counter, success);
            }
            catch (Exception exp)
            {
                // A failure while reading the stream ends the parse here, with no RegisterIndex
                // and no stored counts.
                var detailP = new GLOSAFilesLoadedItemDetail();
                detailP.IdFileItem = glaI.IdFileItem;
                detailP.DetailTypeCode = "ErrorRegister";
                detailP.ErrorMessage = "Error: " + exp.ToString();
                gla.InsertFileItemDetail(detailP);
            }

        }

        #endregion

        #endregion
    }
}
