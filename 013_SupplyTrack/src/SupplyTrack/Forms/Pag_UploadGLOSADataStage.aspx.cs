/*
 * Runs the GLOSA data-stage upload page. Each request that carries a posted file reads it whole,
 * picks UTF-8 or the system default encoding, and hands the text to an SATPedimentoBLL processor
 * chosen from the file name. Two session-held dictionaries, SATPedimentoMap and
 * SATPedimentoPartidaMap, go to the processors so their entries last across the separate requests
 * of one load. A request with Done in the query string clears both maps, sends the success
 * notification and reloads in Search mode, which shows the summary for IdFile. Searches find
 * earlier loads by name and company RFC, and two page web methods register a load name and count
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Text;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UploadGLOSADataStage : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every Page_Load, using the AppStrings app setting as the resource base name
        /// and looking it up in the executing assembly.
        /// </summary>
        protected ResourceManager LocRM;

        #region variables
        /// <summary>
        /// Returns the dictionary stored under the session key SATPedimentoMap. When the key is
        /// missing or holds another type, it creates an empty one and stores it, so callers never
        /// get null. Each read goes to the session, and the same instance comes back until the key
        /// is removed.
        /// </summary>
        public Dictionary<string, int> SATPedimentoMap
        {
            get
            {
                var dct = Session["SATPedimentoMap"];
                if (dct is Dictionary<string, int>)
                {
                    return dct as Dictionary<string, int>;
                }
                var objCdns = new Dictionary<string, int>();
                Session["SATPedimentoMap"] = objCdns;
                return objCdns;
            }
        }

        /// <summary>
        /// Uses the same lazy session pattern as SATPedimentoMap under its own key; only the 551 to
        /// 558 and Incidencias processors receive it.
        /// </summary>
        public Dictionary<string, int> SATPedimentoPartidaMap
        {
            get
            {
                var dct = Session["SATPedimentoPartidaMap"];
                if (dct is Dictionary<string, int>)
                {
                    return dct as Dictionary<string, int>;
                }
                var objCdns = new Dictionary<string, int>();
                Session["SATPedimentoPartidaMap"] = objCdns;
                return objCdns;
            }
        }
        #endregion

        /// <summary>
        /// Every request passes the role check, then three stages run in order: first-load setup or
        /// the postback flag reset, processing of a posted file, and the result view chosen by
        /// ValidRFC and the query string. Any exception in these stages becomes the text of
        /// lblErrorMessage instead of an error page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
                LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
                SecurityBLL objBLL = new SecurityBLL(objLoginInfo);

                // Users without role 1311 are sent to the no-access page. Response.Redirect with
                // one argument ends the request through a ThreadAbortException, which the catch
                // below cannot swallow, so nothing after it runs.
                if (!objBLL.IsInRole("1311"))
                {
                    Response.Redirect("~/Formas/noacceso.aspx");
                }

                if (!IsPostBack)
                {
                    // Seeded only on first load and only when absent, so maps from an upload still
                    // in progress are kept.
                    if (Session["SATPedimentoMap"] == null)
                    {
                        var dicCde = new Dictionary<string, int>();
                        Session.Add("SATPedimentoMap", dicCde);
                    }

                    if (Session["SATPedimentoPartidaMap"] == null)
                    {
                        var dicCde = new Dictionary<string, int>();
                        Session.Add("SATPedimentoPartidaMap", dicCde);
                    }

                    // The upload row starts hidden on first load; btnNew_Click or the invalid-RFC
                    // branch shows it.
                    trBody.Visible = false;

                    // Fires only on a first load where ValidRFC is stored false and SendN is true.
                    // Clearing SendN afterwards limits the notification to once, until a later
                    // postback sets SendN true again.
                    if (Session["ValidRFC"] != null && !(bool)Session["ValidRFC"] && (bool)Session["SendN"])
                    {
                        #region Send Push Notification if the Upload Stage Fails because of invali RFC
                        // Here the file id comes from a request header; a missing or non-numeric
                        // header makes int.Parse throw, and the outer catch shows that as the
                        // error message.
                        int IdFile = int.Parse(Request.Headers["IdFile"]);
                        PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                        objPedimentoBLL.SendInvalidRfcGlosaDataStageNotification(IdFile);
                        Session["SendN"] = false;
                        #endregion
                    }
                }
                else
                {
                    // Each postback overwrites both flags with true, so a new upload attempt
                    // starts as valid and can notify again.
                    Session.Add("SendN", true);
                    Session.Add("ValidRFC", true);
                }

                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Files are processed only while ValidRFC is true in the session; once it is
                // false, further posted files are ignored.
                if (Request.Files.Count > 0 && Session["ValidRFC"] != null && (bool)Session["ValidRFC"])
                {
                    int IdFile = int.Parse(Request.Headers["IdFile"]);
                    int chunk = Request["chunk"] != null ? int.Parse(Request["chunk"]) : 0;
                    string fileName = Request["name"] != null ? Request["name"] : string.Empty;

                    // Only the first posted file of the request is read.
                    HttpPostedFile fileUpload = Request.Files[0];
                    byte[] file;
                    using (var reader = new System.IO.BinaryReader(fileUpload.InputStream))
                    {
                        // The whole posted part is read into memory so it can be checked for
                        // encoding and then read again from a MemoryStream.
                        file = reader.ReadBytes(fileUpload.ContentLength);
                    }
                    // The strict check decides the decoder: bytes that are all valid UTF-8, plain
                    // ASCII included, are read as UTF-8, and anything else is read with the system
                    // default code page.
                    bool utf8 = ValidaCodificacion(file);
                    using (var streamE = new System.IO.StreamReader(new MemoryStream(file), utf8? Encoding.UTF8 : Encoding.Default))
                    {
                        char[] splitArray = new char[] { '_', '.' };
                        // The second token of the name selects the processor: "ABC_501.txt" splits
                        // on '_' and '.' into ABC, 501 and txt, so words[1] is 501. A name with
                        // neither separator, including the empty default, yields one token, and
                        // words[1] then throws into the outer catch.
                        string[] words = fileName.Split(splitArray);
                        SATPedimentoBLL objSATPedimento = new SATPedimentoBLL(getLoginInfo());
                        // A token that matches no case processes nothing and raises no error. The
                        // 551 to 558 and Inci cases also receive the partida map; all others get
                        // only SATPedimentoMap.
                        switch (words[1])
                        {
                            case "501": // Complemento
                                objSATPedimento.ProcessingFile501(IdFile, streamE, fileName, SATPedimentoMap);
                                // Stores back under its key the same dictionary instance that the
                                // getter returned, after the 501 file is processed.
                                Session["SATPedimentoMap"] = SATPedimentoMap;
                                break;
                            case "502": // Contribuciones
                                objSATPedimento.ProcessingFile502(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "503": // Arancelarias
                                objSATPedimento.ProcessingFile503(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "504": // Compensación
                                objSATPedimento.ProcessingFile504(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "505": // Regulaciones Restricciones
                                objSATPedimento.ProcessingFile505(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "506": // Contrib Par Pago Diferencias
                                objSATPedimento.ProcessingFile506(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "507": // Compensación Pago Diferencia
                                objSATPedimento.ProcessingFile507(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "508": // Permisos Pedimento Global
                                objSATPedimento.ProcessingFile508(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "509": // Remesas Pedimento Global
                                objSATPedimento.ProcessingFile509(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "510": // Compensación Pedimento Global
                                objSATPedimento.ProcessingFile510(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "511": // Permiso
                                objSATPedimento.ProcessingFile511(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "512": // Permiso Diferencias
                                objSATPedimento.ProcessingFile512(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "520": // Remesas
                                objSATPedimento.ProcessingFile520(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "551": // Partida
                                objSATPedimento.ProcessingFile551(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                // Same write-back for the partida map after a 551 file.
                                Session["SATPedimentoPartidaMap"] = SATPedimentoPartidaMap;
                                break;
                            case "552": // Permisos Partida
                                objSATPedimento.ProcessingFile552(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "553": // Contribuciones Par
                                objSATPedimento.ProcessingFile553(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "554": // Mercancias
                                objSATPedimento.ProcessingFile554(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "555": // Donativo
                                objSATPedimento.ProcessingFile555(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "556": // Contrib Par Diff
                                objSATPedimento.ProcessingFile556(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "557": // Compensacion Par Diff
                                objSATPedimento.ProcessingFile557(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "558": // Permisos Diff
                                objSATPedimento.ProcessingFile558(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                            case "701": // Contenedores
                                objSATPedimento.ProcessingFile701(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "702": // Marca Precintos
                                objSATPedimento.ProcessingFile702(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "Sel": // Seleccion Automatizada
                                objSATPedimento.ProcessingFileSeleccionAutomatizada(IdFile, streamE, fileName, SATPedimentoMap);
                                break;
                            case "Inci": // Incidencias
                                objSATPedimento.ProcessingFileIncidencias(IdFile, streamE, fileName, SATPedimentoMap, SATPedimentoPartidaMap);
                                break;
                        }
                    }
                }

                // When ValidRFC is false, the upload row and the invalid-RFC label are shown and
                // the client ShowButton function is queued to run on load; the summary branch is
                // skipped.
                if (Session["ValidRFC"] != null && !(bool)Session["ValidRFC"])
                {
                    trBody.Visible = true;
                    lblInvalidRFC.Visible = true;
                    ClientScript.RegisterStartupScript(this.GetType(), "ShowButton", "ShowButton();", true);
                }
                else
                {
                    //Si se acaba de cargar el archivo mostramos la sección de resumen
                    if (Request.QueryString["Done"] != null && !lblInvalidRFC.Visible)
                    {
                        // The load is finished. The maps are dropped so the next load starts
                        // empty, the success notification goes out for the query-string IdFile,
                        // and a script is written that reloads the page in Search mode for that
                        // file.
                        Session.Remove("SATPedimentoMap");
                        Session.Remove("SATPedimentoPartidaMap");
                        #region Send push notification when the GLOSA Data Stage has concluded
                        PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                        objPedimentoBLL.SendSuccessGlosaDataStageNotification(int.Parse(Request.QueryString["IdFile"]));
                        Response.Write("<script language=javascript>document.location.href = 'Pag_UploadGLOSADataStage.aspx?Search=true&IdFile=" + Request.QueryString["IdFile"] + "';</script>");
                        #endregion
                    }
                    // Runs for both Done and Search, so a Done request also fills the summary in
                    // this response.
                    if (Request.QueryString["Done"] != null || Request.QueryString["Search"] != null)
                    {
                        trSummary.Visible = true;
                        GLOSAFilesLoadedBLL objGLOSAFileBLL = new GLOSAFilesLoadedBLL(getLoginInfo());
                        GLOSAFilesLoaded objFileLoaded = new GLOSAFilesLoaded();
                        SATPedimentoBLL objPediemnto = new SATPedimentoBLL(getLoginInfo());
                        // Unlike the upload branch, the id comes from the query string; a missing
                        // IdFile makes int.Parse throw into the catch.
                        int IdFile = int.Parse(Request.QueryString["IdFile"]);
                        objFileLoaded = objGLOSAFileBLL.Select(IdFile);
                        string nombreArchivo = string.Empty;
                        // With no stored record the name stays empty, which leaves the reference
                        // box blank and feeds an empty name to the audit URL.
                        if (objFileLoaded != null)
                        {
                            nombreArchivo = objFileLoaded.FileName;
                            txtReferenceComplete.Text = nombreArchivo;
                        }
                        int count = objPediemnto.GetQtyFilesLoaded(IdFile);
                        // The #COUNT# placeholder in the resource text is replaced by the count;
                        // for example, 12 loaded files turns #COUNT# into 12.
                        lblFilesLoaded.Text = Resources.SupplyTrack.DoneUploadGLOSA.Replace("#COUNT#", count.ToString());
                        lblProcess.Text = Resources.SupplyTrack.UploadSuccesfully;
                        lblViewDetails.Text = Resources.SupplyTrack.loadDetail2;
                        lblViewAudit.Text = Resources.SupplyTrack.ViewMLAudit;
                        string pop = "Pop_GLOSALoadDetails.aspx?IdFile=" + IdFile;
                        // For IdFile 42 the click runs
                        // OpenPopPedimentos('Pop_GLOSALoadDetails.aspx?IdFile=42').
                        hplDetail.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", pop);
                        hplDetail.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", pop);
                        hplAudit.NavigateUrl = Urls.SATPedimento_Audit(nombreArchivo);
                    }
                }
            }
            catch (Exception ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }

        #region UTF 8
        /// <summary>
        /// Returns true exactly when the whole byte array is valid UTF-8. Both decoders are strict
        /// and throw on any invalid sequence, and each throw is turned into false. An empty array
        /// returns true, as does pure ASCII; a lone byte 0xE9, which is how Latin-1 writes é,
        /// returns false.
        /// </summary>
        protected bool ValidaCodificacion(byte[] file)
        {
            string text = null;

            // The first argument makes GetPreamble return the three-byte UTF-8 byte order mark,
            // and the second makes decoding throw on invalid bytes.
            UTF8Encoding strictDecoder = new UTF8Encoding(true, true);
            bool isUTF8 = true;
            var preambleBytesLength = strictDecoder.GetPreamble().Length;
            // When the file starts with a byte order mark, the bytes after it are decoded first; a
            // failure there sets the result to false and skips the second check.
            if (file.Length >= preambleBytesLength && strictDecoder.GetPreamble().SequenceEqual(file.Take(preambleBytesLength)))
            {
                try
                {
                    text = strictDecoder.GetString(file, preambleBytesLength, file.Length - preambleBytesLength);
                }
                catch (Exception)
                {
                    isUTF8 = false;
                }
            }

            if (isUTF8)
            {
                // The full array is decoded again, mark included. The mark's bytes are valid UTF-8
                // themselves, so this pass fails only on a bad sequence elsewhere.
                UTF8Encoding strictDecoderWithoutPreamble = new UTF8Encoding(false, true);
                try
                {
                    text = strictDecoderWithoutPreamble.GetString(file);
                }
                catch (Exception)
                {
                    isUTF8 = false;
                }
            }
            return isUTF8;
        }
        #endregion

        /// <summary>
        /// Switches to the upload view and hides the summary and search rows.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            trBody.Visible = true;
            trSummary.Visible = false;
            trSearch.Visible = false;
        }

        /// <summary>
        /// Switches to the search view and hides the upload and summary rows.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            trSearch.Visible = true;
            trBody.Visible = false;
            trSummary.Visible = false;
        }

        /// <summary>
        /// Looks up loads whose name matches the search box, limited to the company's RFC when the
        /// company record has one. No match shows NoResults and hides the grid, exactly one match
        /// redirects straight to its summary, and several matches fill the grid through FillGrd,
        /// which runs the same query again.
        /// </summary>
        protected void btnSearchGLOSA_Click(object sender, EventArgs e)
        {
            trBody.Visible = false;
            trSummary.Visible = false;
            GLOSAFilesLoaded objSearch = new GLOSAFilesLoaded();
            GLOSAFilesLoadedDAL objBLL = new GLOSAFilesLoadedDAL();
            IList<GLOSAFilesLoaded> objFilesLoaded = new List<GLOSAFilesLoaded>();
            EntidadBLL objEntidadBLL = new EntidadBLL(getLoginInfo());
            Entidad objEntidad = objEntidadBLL.Select(LoginInfo.CurrentLoginInfo.IdCompany);
            if (objEntidad != null && !string.IsNullOrEmpty(objEntidad.RFC))
            {
                objSearch.RFCContribuyente = objEntidad.RFC;
            }
            objSearch.FileName = txtReferenceSearch.Text;
            objFilesLoaded = objBLL.SelectLoadInfo(objSearch);
            if (objFilesLoaded.Count > 0)
            {
                if (objFilesLoaded.Count > 1)
                {
                    FillGrd();
                }
                else
                {
                    string IdFile = objFilesLoaded[0].IdFile.ToString();
                    Response.Redirect("Pag_UploadGLOSADataStage.aspx?Search=true&IdFile=" + IdFile);
                }
            }
            else
            {
                lblMessageSearch.Text = Resources.SupplyTrack.NoResults;
                lblMessageSearch.Visible = true;
                grdResultSearch.Visible = false;
            }
        }

        /// <summary>
        /// Repeats the search with the current text box and company RFC and binds the grid, so
        /// paging always binds fresh results for whatever the box holds now.
        /// </summary>
        private void FillGrd()
        {
            GLOSAFilesLoaded objSearch = new GLOSAFilesLoaded();
            GLOSAFilesLoadedDAL objBLL = new GLOSAFilesLoadedDAL();
            IList<GLOSAFilesLoaded> objFilesLoaded = new List<GLOSAFilesLoaded>();
            EntidadBLL objEntidadBLL = new EntidadBLL(getLoginInfo());
            Entidad objEntidad = objEntidadBLL.Select(LoginInfo.CurrentLoginInfo.IdCompany);
            if (objEntidad != null && !String.IsNullOrEmpty(objEntidad.RFC))
            {
                objSearch.RFCContribuyente = objEntidad.RFC;
            }
            objSearch.FileName = txtReferenceSearch.Text;
            objFilesLoaded = objBLL.SelectLoadInfo(objSearch);
            grdResultSearch.DataSource = objFilesLoaded;
            grdResultSearch.DataBind();
            grdResultSearch.Visible = true;
            lblMessageSearch.Visible = true;
            lblMessageSearch.Text = Resources.SupplyTrack.SeveralReferences;
        }

        /// <summary>
        /// The new page index must be set before rebinding, or the grid would redraw the old page.
        /// </summary>
        protected void grdResultSearch_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdResultSearch.PageIndex = e.NewPageIndex;
            FillGrd();
        }

        /// <summary>
        /// LoadFile rows carry the file id as their command argument, which must parse as int; the
        /// page then reloads in Search mode for that id. Other command names do nothing.
        /// </summary>
        protected void grdResultSearch_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            if (e.CommandName.Equals("LoadFile"))
            {
                int Pedimento = int.Parse(e.CommandArgument.ToString());
                Response.Redirect("Pag_UploadGLOSADataStage.aspx?Search=true&IdFile=" + Pedimento.ToString());
            }
        }

        /// <summary>
        /// Page web method that registers a load name. It stamps the record with the server's
        /// current time and the caller's login, and throws ReferenceNumberExists when any load with
        /// that name is found. Otherwise it inserts the record and returns the Insert result as a
        /// string; a thrown exception is the method's failure result to the caller.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string insertLoad(string FileName)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            GLOSAFilesLoaded objLoad = new GLOSAFilesLoaded();
            GLOSAFilesLoadedBLL objBLL = new GLOSAFilesLoadedBLL(objLoginInfo);
            GLOSAFilesLoadedDAL objInsert = new GLOSAFilesLoadedDAL();
            IList<GLOSAFilesLoaded> objFilesLoaded = new List<GLOSAFilesLoaded>();
            objLoad.FileName = FileName;
            objLoad.LoadDate = DateTime.Now;
            objLoad.Login = objLoginInfo.Login;
            objFilesLoaded = objBLL.SelectLoadByName(objLoad);
            if (objFilesLoaded.Count > 0)
                throw new System.Exception(Resources.Errors.ReferenceNumberExists);

            return objInsert.Insert(objLoad).ToString();
        }

        /// <summary>
        /// Page web method that returns, as a string, how many rows SelectQtyRegisters gives for
        /// the file id; a non-numeric id makes int.Parse throw.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string QtyRegisters(string Idfile)
        {
            int idField = int.Parse(Idfile);
            GLOSAFinder objFind = new GLOSAFinder();
            IList<GLOSA> objGlosa = new List<GLOSA>();
            GLOSADAL objGlosaDAL = new GLOSADAL();
            objFind.IdField = idField;
            objGlosa = objGlosaDAL.SelectQtyRegisters(objFind);
            string response = objGlosa.Count.ToString();
            return response;
        }
    }
}
