/*
 * Lists pickup requests in a grid and e-mails notifications about them. fillgrid picks one of
 * three data-access queries based on releasedetails and TypeEvent, binds the result, and hides or
 * shows the select column. Edit, cancel and paging events re-bind from the ViewState list
 * SourcePickupRequest when it is set, and otherwise query again. On send, btnSend_Click walks the
 * grid rows and calls SendPickUpRequest for each one; when VisibleSelect is true it uses only the
 * checked rows. SendPickUpRequest renders a PDF report for each recipient into a path built from
 * the login and the day, mails it to carrier users and then to transit users, and finally flags
 * the request as sent. The session must hold objLoginInfo, culture, IdCompania and Login.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;
using SupplyTrack.Tools;
using System.Data.SqlClient;
namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackGeneratePickupRequest : System.Web.UI.UserControl
    {
        #region Variables
        /// <summary>
        /// Plain field, not kept in ViewState, so on a postback it holds whatever the host sets
        /// during that request. It decides whether column 6 shows and whether sending is limited to
        /// checked rows.
        /// </summary>
        bool _VisibleSelect;
        /// <summary>
        /// Comma-separated integer ids. When non-empty, fillgrid looks up one request per id
        /// instead of running a broader query.
        /// </summary>
        string _releasedetails;
        int _PickupRequest;
        /// <summary>
        /// Only "R" maps to event type 'R'; any other non-null value is treated as 'C' when the
        /// query object is built.
        /// </summary>
        string _TypeEvent;
        #endregion Variables

        #region Funciones
        /// <summary>
        /// Reads the LoginInfo stored in session under objLoginInfo. The cast yields null if the
        /// key is missing, and callers use the result without checking, so a logged-in session is a
        /// precondition.
        /// </summary>
        private static LoginInfo getLoginInfo()
        {
            LoginInfo obj = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return obj;
        }
        public bool VisibleSelect { get { return _VisibleSelect; } set { _VisibleSelect = value; } }

        public string releasedetails { get { return _releasedetails; } set { _releasedetails = value; } }

        /// <summary>
        /// Stored in ViewState so it survives postbacks, which means the PickupRequest items must
        /// be serializable. When it is non-null, editing, cancelling and paging re-bind from this
        /// list. RowUpdating clears it so that later events query again.
        /// </summary>
        public IList<PickupRequest> SourcePickupRequest
        {
            get
            {
                return (IList<PickupRequest>)ViewState["listPickupRquestlist"];
            }

            set
            {
                ViewState["listPickupRquestlist"] = value;
            }
        }

        public int PickupRequest
        {
            get { return _PickupRequest; }
            set { _PickupRequest = value; }
        }

        public string TypeEvent
        {
            get { return _TypeEvent; }
            set { _TypeEvent = value; }
        }
        #endregion Funciones

        #region Eventos de la pagina
        /// <summary>
        /// Binds only on the first request. On postbacks the grid restores itself from its own view
        /// state, which keeps edit mode, the page index and checkbox choices intact until a handler
        /// re-binds.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                fillgrid();
            }
        }

        #endregion Eventos de la pagina

        #region Eventos del grid
        /// <summary>
        /// Chooses among three queries. With releasedetails set, it runs one
        /// SelectPickupRequestLastInserted lookup per id. With only TypeEvent set, it runs
        /// SelectPickupRequest filtered by company and event type. Otherwise it runs
        /// SelectPickupRequestByArgs with the company finder. Every path binds grdPickRequest and
        /// then applies VisibleSelect to column 6.
        /// </summary>
        protected void fillgrid()
        {
            LoginInfo loginInfo = getLoginInfo();
            PickupRequestBLL bll = new PickupRequestBLL(loginInfo);
            PickupRequestDAL dal = new PickupRequestDAL();
            PickupRequest obj = new PickupRequest();
            PickupRequestFinder Finder = new PickupRequestFinder();
            IList<PickupRequest> lstPickupRequest = new List<PickupRequest>();
            // Company id is set on both the query object and the finder, so every branch below is
            // scoped to the logged-in company.
            Finder.IdCompany = obj.IdCompany = loginInfo.IdCompany;
            if (releasedetails != "" && releasedetails != null)
            {
                char[] charSeparators = new char[] { ',' };
                // Example: "12,15" yields ids 12 and 15 and two lookups. An empty or non-numeric
                // segment, as in "12,", makes int.Parse throw.
                string[] releasedetails_ids = releasedetails.Split(charSeparators); //split to get ids of releasedetails
                foreach (string row in releasedetails_ids)
                {
                    // Event type is reassigned on every iteration from the same TypeEvent. When
                    // TypeEvent is null, obj.TypeEvent keeps whatever value it already had.
                    if (TypeEvent != null)
                    {
                        if (TypeEvent == "R")
                        {
                            obj.TypeEvent = 'R';
                        }
                        else
                        {
                            obj.TypeEvent = 'C';
                        }
                    }
                    // The same obj is reused across iterations with only its id changed. The
                    // result of each lookup is appended to the list.
                    obj.IdPickupRequest = int.Parse(row);
                    Finder.IdPickupRequest = int.Parse(row);
                    PickupRequest objreg = new PickupRequest();
                    objreg = dal.SelectPickupRequestLastInserted(obj); // select the pickuprequest active of the releasedetail
                    lstPickupRequest.Add(objreg); //add to the list
                }
                grdPickRequest.DataSource = lstPickupRequest; // bind the source for the grid
                grdPickRequest.DataBind();
            }
            else
            {
                // When TypeEvent is empty or null, the finder-based query runs with only the
                // company id set on the finder in this path.
                if (TypeEvent != "" && TypeEvent != null)
                {
                    if (TypeEvent == "R")
                    {
                        obj.TypeEvent = 'R';
                    }
                    else
                    {
                        obj.TypeEvent = 'C';
                    }
                    IList<PickupRequest> lstrquest = dal.SelectPickupRequest(obj);
                    grdPickRequest.DataSource = lstrquest;
                    grdPickRequest.DataBind();
                }
                else
                {
                    IList<PickupRequest> lstrquest = dal.SelectPickupRequestByArgs(Finder);
                    grdPickRequest.DataSource = lstrquest;
                    grdPickRequest.DataBind();
                }
            }
            ShowColumnSelect(VisibleSelect);
        }

        /// <summary>
        /// Binds the ViewState list and applies the select-column visibility.
        /// FillgrdPickRequestByArgs binds the same list but leaves the column as it was.
        /// </summary>
        protected void FillGridByArgs()
        {
            grdPickRequest.DataSource = SourcePickupRequest;
            grdPickRequest.DataBind();
            ShowColumnSelect(VisibleSelect);
        }

        /// <summary>
        /// Column index 6 is taken to be the selection column. checkBoxSelect_grdPickRequest and
        /// sendnotificationeventdetails look for cbSelect in that same cell, so reordering the grid
        /// columns requires changing all three.
        /// </summary>
        private void ShowColumnSelect(bool VisibleSelect)
        {
            grdPickRequest.Columns[6].Visible = VisibleSelect;
        }

        /// <summary>
        /// Runs for each row as the grid binds. For a data row it either shows the add-instructions
        /// button when there are no instructions or trims the displayed instructions. It also
        /// points the PDF link at the print URL and swaps an already-checked select box for the
        /// sent label.
        /// </summary>
        protected void grdPickRequest_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowIndex != -1)
            {
                LinkButton lblSpecialInstructions = (LinkButton)e.Row.FindControl("lblSpecialInstructions");
                CheckBox cbSelect = (CheckBox)e.Row.FindControl("cbSelect");
                Label lblSent = (Label)e.Row.FindControl("lblSent");
                LinkButton btnAddInstructions = (LinkButton)e.Row.FindControl("btnAddInstructions");
                LinkButton btnViewMore = (LinkButton)e.Row.FindControl("btnViewMore");
                LinkButton lbtViewPDF = (LinkButton)e.Row.FindControl("lbtViewPDF");
                if (lblSpecialInstructions != null)
                {
                    if (lblSpecialInstructions.Text == "" || lblSpecialInstructions.Text == null)
                    {
                        btnAddInstructions.Visible = true;

                    }
                    else
                    {
                        string txt = lblSpecialInstructions.Text;
                        // Example: 250 characters display as the first 100. Only the label text is
                        // cut; the stored value is unchanged.
                        if (txt.Length > 100)
                        {
                            txt = txt.Substring(0, 100);
                        }
                        lblSpecialInstructions.Text = txt;
                        lblSpecialInstructions.Visible = true;
                    }
                }
                // se agrega el atributo para que habra el PDF dentro de la misma pantalla en vez de mandarla a descargar
                lbtViewPDF.Attributes.Add("href", Urls.PrintDoc(new string[] { "Tipo=PR", "Id=" + lbtViewPDF.CommandArgument } ));
                // The href carries Tipo=PR and the row's CommandArgument as Id. lbtViewPDF is used
                // without a null check, so every data-row template must contain it.
                lbtViewPDF.Attributes.Add("TARGET", "_blank");

                if (cbSelect != null)
                {
                    // A checkbox that binds as checked is treated as already sent. The box is
                    // hidden and lblSent is shown in its place, so that row cannot be selected
                    // again.
                    if (cbSelect.Checked)
                    {
                        lblSent.Visible = true;
                        cbSelect.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets EditIndex before re-binding so the chosen row renders with its edit template. The
        /// re-bind uses the ViewState list when present and otherwise a fresh query.
        /// </summary>
        protected void grdPickRequest_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdPickRequest.EditIndex = e.NewEditIndex;
            if (SourcePickupRequest != null)
            {
                FillgrdPickRequestByArgs();
            }
            else
            {
                fillgrid();
            }

            // Controls are looked up after the re-bind because binding recreates the rows. The
            // edit template may lack some of them, which is why the null checks follow.
            LinkButton lblSpecialInstructions = (LinkButton)grdPickRequest.Rows[e.NewEditIndex].FindControl("lblSpecialInstructions");
            Label lblPickupRequest = (Label)grdPickRequest.Rows[e.NewEditIndex].FindControl("lblPickupRequest"); ;
            LinkButton btnAddInstructions = (LinkButton)grdPickRequest.Rows[e.NewEditIndex].FindControl("btnAddInstructions");
            LinkButton btnViewMore = (LinkButton)grdPickRequest.Rows[e.NewEditIndex].FindControl("btnViewMore");
            // The non-short-circuit & evaluates both null tests, but the outcome is the same as
            // with && here.
            if (btnAddInstructions != null & lblPickupRequest != null)
            {
                btnAddInstructions.Visible = false;
                lblPickupRequest.Visible = false;
            }
        }

        protected void grdPickRequest_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Setting EditIndex to -1 leaves edit mode before the grid re-binds.
            grdPickRequest.EditIndex = -1;
            if (SourcePickupRequest != null)
                FillgrdPickRequestByArgs();
            else
                fillgrid();
        }

        /// <summary>
        /// Reads the edited text from cell 4 and the request id from the literal in cell 7 of the
        /// row being edited, and saves the instructions. It then leaves edit mode, clears the
        /// ViewState list and queries again so the grid shows the saved value.
        /// </summary>
        protected void grdPickRequest_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            PickupRequestDAL dal = new PickupRequestDAL();
            PickupRequest obj = new PickupRequest();
            TextBox inst = (TextBox)grdPickRequest.Rows[grdPickRequest.EditIndex].Cells[4].FindControl("txtInstructions");
            // The id cell must hold a bound literal as its first control. The cast throws if the
            // template in that cell changes.
            DataBoundLiteralControl idreq = (DataBoundLiteralControl)grdPickRequest.Rows[grdPickRequest.EditIndex].Cells[7].Controls[0];
            if (inst != null && idreq != null)
            {
                string instructions = inst.Text;
                // The literal text must be an integer; int.Parse throws otherwise.
                int IdReq = int.Parse(idreq.Text);
                // Example: 3500 characters are cut to the first 3000 before saving. Shorter text
                // is saved as typed.
                if (instructions.Length > 3000)
                {
                    instructions = instructions.Substring(0, 3000);
                }
                obj.SpecialInstructions = instructions;
                obj.IdPickupRequest = IdReq;
                dal.UpdateSpecialInstructions(obj);
            }
            grdPickRequest.EditIndex = -1;
            // Clearing the list makes later edit, cancel and paging events query again instead of
            // showing the old list.
            SourcePickupRequest = null;
            fillgrid();
        }

        protected void grdPickRequest_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex is set before binding so the grid shows the requested page of the re-bound
            // data.
            grdPickRequest.PageIndex = e.NewPageIndex;
            if (SourcePickupRequest != null)
            {
                FillgrdPickRequestByArgs();
            }
            else
            {
                fillgrid();
            }
        }
        #endregion Eventos del grid

        #region Eventos de los controles
        protected void grdPickRequest_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "RowCommandShowFlyout")
            {
            }
        }
        /// <summary>
        /// When the select column is shown, at least one row must be checked; otherwise the user
        /// only gets an alert. When the column is hidden, every row in the grid is sent. After
        /// sending, the grid re-binds so that sent rows show their new state, and a client-side
        /// alert confirms the send.
        /// </summary>
        protected void btnSend_Click(object sender, EventArgs e)
        {
            if (VisibleSelect)
            {
                bool check = checkBoxSelect_grdPickRequest() ? true : false;
                if (!check)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.SelectEvent + "');", true);
                }
                else
                {
                    sendnotificationeventdetails();
                    fillgrid();
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.PickupRequestSend + "');", true);
                }
            }
            else
            {
                sendnotificationeventdetails();
                fillgrid();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.PickupRequestSend + "');", true);
            }
        }
        #endregion Eventos de los controles

        #region Funciones de carga

        /// <summary>
        /// Public bind from the ViewState list without applying VisibleSelect to column 6. Edit,
        /// cancel and paging use it when SourcePickupRequest is set.
        /// </summary>
        public void FillgrdPickRequestByArgs()
        {
            grdPickRequest.DataSource = SourcePickupRequest;
            grdPickRequest.DataBind();
        }


        #endregion Funciones de carga

        /// <summary>
        /// Returns true if any row's cbSelect is checked, visiting every row without stopping
        /// early. grdPickRequest.Rows holds only the rows of the current page, so checks on other
        /// pages are not seen.
        /// </summary>
        protected bool checkBoxSelect_grdPickRequest()
        {
            bool chkselectrecord = false;
            foreach (GridViewRow row in grdPickRequest.Rows)
            {
                // Every data row must have cbSelect in cell 6, because the checkbox is used
                // without a null check.
                CheckBox chkSelect = (CheckBox)row.Cells[6].FindControl("cbSelect");
                if (chkSelect.Checked)
                {
                    chkselectrecord = true;
                }
            }
            return chkselectrecord;
        }

        /// <summary>
        /// Takes the request id from the label in cell 5 and the carrier id from the label in cell
        /// 9 of each row and passes them to SendPickUpRequest. With VisibleSelect, only checked
        /// rows are sent; otherwise every row on the current page is. Session["culture"] must be
        /// present, or ToString throws.
        /// </summary>
        protected void sendnotificationeventdetails()
        {
            LoginInfo login = getLoginInfo();
            string Login = login.Login;
            string cultureint = Session["culture"].ToString();
            if (VisibleSelect)
            {
                foreach (GridViewRow row in grdPickRequest.Rows)
                {
                    CheckBox chkSelect = (CheckBox)row.Cells[6].FindControl("cbSelect");
                    Label lblIdPickupRequest = (Label)row.Cells[5].FindControl("lblPickupRequest");
                    Label lblIdCarrier = (Label)row.Cells[9].FindControl("lblIdCarrier");
                    if (chkSelect.Checked)
                    {
                        // Both labels must hold integer text. int.Parse throws on empty or
                        // non-numeric content, and the remaining rows are then not sent.
                        int idpickuprequest = int.Parse(lblIdPickupRequest.Text);
                        int reqidcarrier = int.Parse(lblIdCarrier.Text);
                        SendPickUpRequest(reqidcarrier, idpickuprequest);
                    }
                }

            }
            else
            {
                foreach (GridViewRow row in grdPickRequest.Rows)
                {
                    Label lblIdPickupRequest = (Label)row.Cells[5].FindControl("lblPickupRequest");
                    Label lblIdCarrier = (Label)row.Cells[9].FindControl("lblIdCarrier");
                    int idpickuprequest = int.Parse(lblIdPickupRequest.Text);
                    int reqidcarrier = int.Parse(lblIdCarrier.Text);
                    SendPickUpRequest(reqidcarrier, idpickuprequest);
                }
            }
        }

        /// <summary>
        /// Marks one request as sent through the business layer, using a finder that carries only
        /// its id.
        /// </summary>
        protected void updatesent(int idpickuprequest)
        {
            LoginInfo login = getLoginInfo();
            PickupRequestBLL bll = new PickupRequestBLL(login);
            PickupRequestFinder finder = new PickupRequestFinder();
            finder.IdPickupRequest = idpickuprequest;
            bll.UpdateObjectPickupRequestSent(finder);
        }

        /// <summary>
        /// Sends one pickup request. For each carrier user with a usable e-mail, it renders the
        /// report, looks up the request's events and mails the release-detail format, the
        /// cargo-release format or both. It then notifies the company's transit group and flags the
        /// request as sent.
        /// </summary>
        [Obsolete("Use notification for event")]
        protected void SendPickUpRequest(int idCarrier, int idReq)
        {
            /*
             * Se búscan todos los usuarios que pertenecen al carrier, se le envia notificación con el reporte adjunto
             * (Se genera el reporte y se guarda en la ruta de reportes, de ahi se jala desde el envío de mails).
             * luego se buscan los usuarios de traffic, se encuentra que evento es y se envia notificación 
             */
            LoginInfo login = getLoginInfo();
            string Login = login.Login;
            string cultureint = Session["culture"].ToString();
            PickupRequestBLL bll = new PickupRequestBLL(login);
            PickupRequest obj = new PickupRequest();
            PickupRequest objevents = new PickupRequest();
            UserXGroupNotificationBLL bllUsers = new UserXGroupNotificationBLL();
            UserXGroup Finder = new UserXGroup();
            IList<UserXGroup> lstTransit;
            string url;
            // The day in ddMMyyyy form, so the attachment path is the same for every send by this
            // login on a given day. For this reason each recipient's report is rendered, mailed
            // and deleted before the next one is rendered.
            string fileName = DateTime.Now.ToString("ddMMyyyy");
            Formas.Reportes rep = new Formas.Reportes();
            // reporte especifico de carrier
            string strAtt = System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification_" + getLoginInfo().Login + '_' + fileName + ".pdf"; ;
            UserXGroup Finder2 = new UserXGroup();
            Finder2.IdEntidad = idCarrier;
            Finder2.IdCompany = getLoginInfo().IdCompany;
            Finder2.Tipo = "T";
            // Carrier recipients are the users linked to idCarrier with Tipo "T" in the current
            // company.
            IList<UserXGroup> lstCarrier = bllUsers.GetUsersByEntity(Finder2);

            foreach (UserXGroup objTransit in lstCarrier)
            {
                // Length greater than 4 skips empty or very short addresses. A null Email would
                // throw here.
                if (objTransit.Email.Length > 4)
                {
                    // The report query carries the company, the recipient's notification language
                    // and the request id, so each recipient gets the report in their own language.
                    url = "tipo=0&Reporte=48&cParam1=" + login.IdCompany + "&cParam2=" + objTransit.IdiomaNotificacion + "&cP3=" + idReq + "&rP7=" + System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                    rep.LoadReport(url, true, string.Empty);

                    // Mail goes out only if rendering left a file at strAtt; otherwise this
                    // recipient is skipped without any message.
                    if (System.IO.File.Exists(strAtt))
                    {
                        obj.IdPickupRequest = idReq;
                        // Events are looked up once per carrier user. Which of the two ids are
                        // positive decides the mail format, and both formats are sent when both
                        // ids are positive.
                        objevents = bll.SelectPickupRequestResultEvents(obj);
                        if (objevents != null)
                        {
                            if (objevents.IdReleaseDetail > 0)
                            {
                                SendMail(objTransit.Email, objTransit.IdiomaNotificacion, strAtt, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
                                System.IO.File.Delete(strAtt);
                            }
                            if (objevents.IdCargoReleaseDetail > 0)
                            {
                                SendMailCargoRelease(objTransit.Email, "PickupRequest", objTransit.IdiomaNotificacion, objevents.IdCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification, strAtt);
                                System.IO.File.Delete(strAtt);
                            }
                        }
                    }
                }

            }

            // Transit recipients come from the TRANSIT group of the same company, regardless of
            // the carrier.
            Finder.IdCompany = Finder2.IdCompany;
            Finder.GroupCode = UserProfile.TRANSIT.ToString();
            lstTransit = bllUsers.GetUsersXGroup(Finder); // get the list of users that belongs to  tha transit group for the actual company
            obj.IdPickupRequest = idReq;
            objevents = bll.SelectPickupRequestResultEvents(obj);
            if (objevents != null)
            {
                if (objevents.IdReleaseDetail > 0)
                {
                    SendTrafficNotification(lstTransit, Finder.IdCompany, idCarrier, 1, idReq); // send the notification to the lst  <- current
                }
                if (objevents.IdCargoReleaseDetail > 0)
                {
                    SendTrafficNotificationCargoRelease(lstTransit, Finder.IdCompany, idCarrier, objevents.IdCargoReleaseDetail, idReq);
                }
            }
            // Runs unconditionally, so the request is flagged as sent even when no recipient had a
            // usable address or a rendered report.
            updatesent(idReq);
        }

        /// <summary>
        /// Builds a one-row XML document (Numero, URLSitio, URLSitioEstilo) for the XSLT template
        /// and prefixes the subject with the company's PreSubjectText when settings exist. It
        /// appends the request id and sends through GeneralContentBLL. Any error text the business
        /// layer reports is shown in lblErrors.
        /// </summary>
        private void SendMail(string recipientEmail, string language, string AttachedFile, string XSL, string strSubject, int idReq)
        {
            // Two-letter codes become culture names: "es" becomes "es-MX" and "en" becomes
            // "en-US". Any other value passes through unchanged.
            if (language.Equals("es")) language = language + "-MX";
            if (language.Equals("en")) language = language + "-US";
            XmlDataDocument xmldoc;
            XmlElement Url, Urlestilo, PickupRequest;
            xmldoc = new XmlDataDocument();
            XmlElement parent = xmldoc.CreateElement("NewDataSet");
            XmlElement child = xmldoc.CreateElement("Table");
            Url = xmldoc.CreateElement("URLSitio");
            Url.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            Urlestilo = xmldoc.CreateElement("URLSitioEstilo");
            Urlestilo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            PickupRequest = xmldoc.CreateElement("Numero");
            PickupRequest.InnerText = idReq.ToString();

            // The elements sit under NewDataSet/Table, the same shape a DataSet writes, in the
            // order Numero, URLSitio, URLSitioEstilo.
            child.AppendChild(PickupRequest);
            child.AppendChild(Url);
            child.AppendChild(Urlestilo);
            parent.AppendChild(child);
            xmldoc.AppendChild(parent);

            Settings objSettings = getSettingsObject();
            // Example: with PreSubjectText "[QA]", subject "Pickup" and idReq 42, the final
            // subject is "[QA] Pickup 42". Without settings, it is "Pickup 42".
            strSubject = strSubject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);
            strSubject = strSubject + ' ' + idReq.ToString();
            // The company id here comes from session IdCompania rather than from the LoginInfo
            // object. The sender address, SMTP server and site URL come from appSettings.
            GeneralContentBLL bllGeneralContent = new GeneralContentBLL(new LoginInfo() { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            string mensaje = bllGeneralContent.EnviarNotificacion(System.Configuration.ConfigurationSettings.AppSettings["NotificationsEMail"], 
                bllGeneralContent.GetNotificationsCopyByEmail(recipientEmail), strSubject, xmldoc, XSL, language,
                System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], false,
                new string[] { AttachedFile }, Convert.ToInt32(Session["IdCompania"].ToString()), Session["Login"].ToString(),
               System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
            // A non-empty MessageExeption marks a failure. CorreosExeption, when non-empty, is
            // appended to it in the label.
            if (bllGeneralContent.MessageExeption != string.Empty)
            {
                if (bllGeneralContent.CorreosExeption == string.Empty)
                    lblErrors.Text = bllGeneralContent.MessageExeption;
                else
                    lblErrors.Text = bllGeneralContent.MessageExeption + bllGeneralContent.CorreosExeption;
            }
        }

        /// <summary>
        /// Renders and mails the report to each transit user and deletes the file after each send.
        /// It then mails every customized notification actor configured for module "PR" in the
        /// current company.
        /// </summary>
        protected void SendTrafficNotification(IList<UserXGroup> lstTransit, int idCompany, int idCarrier, int idReleaseDetail, int idReq)
        {
            LoginInfo login = getLoginInfo();
            string url;
            string fileName = DateTime.Now.ToString("ddMMyyyy");
            Formas.Reportes rep = new Formas.Reportes();
            string strAtt = System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification_" + getLoginInfo().Login + '_' + fileName + ".pdf";
            foreach (UserXGroup objTransit in lstTransit)
            {
                url = "tipo=0&Reporte=48&cParam1=" + login.IdCompany + "&cParam2=" + objTransit.IdiomaNotificacion + "&cP3=" + idReq + "&rP7=" + System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                rep.LoadReport(url, true, string.Empty);
                // As with carrier users, a recipient is skipped when rendering produced no file.
                if (System.IO.File.Exists(strAtt))
                {
                    SendMail(objTransit.Email, objTransit.IdiomaNotificacion, strAtt, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
                    System.IO.File.Delete(strAtt);
                }
            }
            NotificationActorDAL notificationdal = new NotificationActorDAL();
            IList<NotificationActor> AdditionalactorLst = new List<NotificationActor>();
            NotificationParam paramEvent = new NotificationParam();
            paramEvent.Module = "PR";
            paramEvent.IdCompany = login.IdCompany;
            // Additional recipients are configured per module and company. Each one is mailed in
            // its own NotificationLanguage with the same attachment path.
            AdditionalactorLst = notificationdal.SelectCustomizedNotification(paramEvent);
            foreach (var actor in AdditionalactorLst)
            {
                SendMail(actor.Email, actor.NotificationLanguage, strAtt, XSL, Resources.SupplyTrack.PickUpNotification, idReq);
            }
        }

        /// <summary>
        /// Returns the first settings row for the logged-in company, or null when there is none.
        /// Callers treat null as meaning no subject prefix.
        /// </summary>
        private Settings getSettingsObject()
        {
            // The business object gets an empty LoginInfo; the company filter comes from the
            // finder instead.
            SettingsBLL objBLL = new SettingsBLL(new LoginInfo());
            Settings objFinder = new Settings();
            IList<Settings> plstObj = new List<Settings>();
            objFinder.IdCompany = getLoginInfo().IdCompany;
            plstObj = objBLL.Select(objFinder);

            return plstObj.Count > 0 ? plstObj[0] : null;
        }

        /// <summary>
        /// Resolves the template's server path on every read. Inside SendMail, a parameter named
        /// XSL hides this property, so callers pass it in explicitly.
        /// </summary>
        protected string XSL
        {
            get { return Server.MapPath("~/Recursos/Plantillas/CarrierNotification.xslt"); }
        }


        /// <summary>
        /// Cargo-release counterpart of SendPickUpRequest. It mails carrier users through
        /// SendMailCargoRelease without an event lookup and then hands the transit group to
        /// SendTrafficNotificationCargoRelease. Unlike SendPickUpRequest, it does not flag the
        /// request as sent, and it passes fileName to LoadReport.
        /// </summary>
        [Obsolete("Is not Used, use notification for event")]
        private void SendCargoReleasePickupRequest(int idCarrier, int idCargoReleaseDetail, int idReq)
        {
            /*
             * Se búscan todos los usuarios que pertenecen al carrier, se le envia notificación con el reporte adjunto
             * (Se genera el reporte y se guarda en la ruta de reportes, de ahi se jala desde el envío de mails).
             * luego se buscan los usuarios de traffic, se encuentra que evento es y se envia notificación 
             */
            UserXGroupNotificationBLL bllUsers = new UserXGroupNotificationBLL();
            UserXGroup Finder = new UserXGroup();
            IList<UserXGroup> lstTransit;
            string url;
            string fileName = DateTime.Now.ToString("ddMMyyyy");
            Formas.Reportes rep = new Formas.Reportes();
            LoginInfo login = getLoginInfo();
            // reporte especifico de carrier
            string strAtt = System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification_" + login.Login + '_' + fileName + ".pdf";
            UserXGroup Finder2 = new UserXGroup();
            Finder2.IdEntidad = idCarrier;
            Finder2.IdCompany = getLoginInfo().IdCompany;
            Finder2.Tipo = "T";
            IList<UserXGroup> lstCarrier = bllUsers.GetUsersByEntity(Finder2);

            foreach (UserXGroup objTransit in lstCarrier)
            {
                if (objTransit.Email.Length > 4)
                {
                    url = "tipo=0&Reporte=48&cParam1=" + login.IdCompany + "&cParam2=" + objTransit.IdiomaNotificacion + "&cP3=" + idReq + "&rP7=" + System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                    rep.LoadReport(url, true, fileName);
                    if (System.IO.File.Exists(strAtt))
                    {
                        SendMailCargoRelease(objTransit.Email, "PickupRequest", objTransit.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification, strAtt);
                        System.IO.File.Delete(strAtt);
                    }
                }

            }

            Finder.IdCompany = Finder2.IdCompany;
            Finder.GroupCode = UserProfile.TRANSIT.ToString();
            lstTransit = bllUsers.GetUsersXGroup(Finder); // get the list of users that belongs to  tha transit group for the actual company
            SendTrafficNotificationCargoRelease(lstTransit, Finder.IdCompany, idCarrier, idCargoReleaseDetail, idReq); // send the notification to the lst  <- current
        }

        /// <summary>
        /// Loads the cargo-release header and detail tables, nests the details under their header
        /// by IdCargoRelease, and adds URLSitio, URLSitioEstilo, Numero and AccionRealizada under
        /// the header. It sends with the NotificacionCargoRelease template. The header row's
        /// URG_Email goes in the position SendMail fills with the NotificationsEMail setting.
        /// </summary>
        private void SendMailCargoRelease(String recipientEmail, string accion, string language, int idCargoReleaseDetail, int idReq, string strSubject, string AttachedFile)
        {
            DataSet ds;

            ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionCargoReleasePickUpNotification(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idCargoReleaseDetail, Session["Login"].ToString(), getLoginInfo().Culture);
            // Both tables are named first so the relation can refer to them by name. The header is
            // renamed to Table afterwards, and the relation still holds because it references the
            // table objects.
            ds.Tables[0].TableName = "CargoRelease";
            ds.Tables[1].TableName = "DetalleCR";
            ds.Relations.Add("DetalleXCargoRelease", ds.Tables["CargoRelease"].Columns["IdCargoRelease"], ds.Tables["DetalleCR"].Columns["IdCargoRelease"]).Nested = true;
            ds.Tables[0].TableName = "Table";
            // With enforcement off, detail rows whose IdCargoRelease has no header, or duplicate
            // header ids, do not raise constraint errors.
            ds.EnforceConstraints = false;


            // The XmlDataDocument stays synchronized with the DataSet, and Nested places each
            // DetalleCR row inside its header's Table element.
            XmlDataDocument xmldoc = new XmlDataDocument(ds);

            // Add some stuff to xmldoc to prepare it for the transformation
            XmlNode root = xmldoc.SelectSingleNode("//Table");
            XmlElement parent;
            parent = xmldoc.CreateElement("URLSitio");
            parent.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            // root is the first Table element, so the added fields sit beside the header columns.
            // With no header row, SelectSingleNode returns null and this append throws.
            root.AppendChild(parent);

            parent = xmldoc.CreateElement("URLSitioEstilo");
            parent.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            root.AppendChild(parent);

            parent = xmldoc.CreateElement("Numero");
            parent.InnerText = idReq.ToString();
            root.AppendChild(parent);

            parent = xmldoc.CreateElement("AccionRealizada");
            parent.InnerText = accion;
            root.AppendChild(parent);

            // Rows[0] requires at least one header row, and that row also supplies URG_Email for
            // the send.
            DataRow dr = ds.Tables["Table"].Rows[0];
            string subject = "NotificacionCargoRelease " + dr["Numero"].ToString();
            Settings objSettings = getSettingsObject();
            subject = subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);

            
            GeneralContentBLL bllGeneralContent = new GeneralContentBLL(new LoginInfo() { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            string mensaje = bllGeneralContent.EnviarNotificacion(dr["URG_Email"].ToString(), bllGeneralContent.GetNotificationsCopyByEmail(recipientEmail), strSubject, xmldoc,
                      Server.MapPath("~/Recursos/Plantillas/NotificacionCargoRelease.xslt"), language,
                      System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], false,
                      new string[] { AttachedFile }, getLoginInfo().Culture, getLoginInfo().Login, getLoginInfo().IdCompany,
                      System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
        }
        /// <summary>
        /// Renders and mails the report to each transit user through SendMailCargoRelease, deleting
        /// the file after each send. "Cargo Release" is appended to the subject with no separator.
        /// Unlike SendTrafficNotification, it does not mail customized actors.
        /// </summary>
        private void SendTrafficNotificationCargoRelease(IList<UserXGroup> lstTransit, int idCompany, int idCarrier, int idCargoReleaseDetail, int idReq)
        {
            LoginInfo login = getLoginInfo();
            string url;
            string fileName = DateTime.Now.ToString("ddMMyyyy");
            Formas.Reportes rep = new Formas.Reportes();
            string strAtt = System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CarrierAndTrafficNotification_" + getLoginInfo().Login + '_' + fileName + ".pdf";
            foreach (UserXGroup objTransit in lstTransit)
            {
                url = "tipo=0&Reporte=48&cParam1=" + login.IdCompany + "&cParam2=" + objTransit.IdiomaNotificacion + "&cP3=" + idReq + "&rP7=" + System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                rep.LoadReport(url, true, string.Empty);
                if (System.IO.File.Exists(strAtt))
                {
                    SendMailCargoRelease(objTransit.Email, "PickupRequest", objTransit.IdiomaNotificacion, idCargoReleaseDetail, idReq, Resources.SupplyTrack.PickUpNotification + "Cargo Release", strAtt);
                    System.IO.File.Delete(strAtt);
                }
            }
        }
    }
}
