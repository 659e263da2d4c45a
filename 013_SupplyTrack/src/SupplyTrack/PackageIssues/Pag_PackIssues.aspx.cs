/*
 * Lets a user choose an invoice, review its header and detail lines, tick detail lines and report
 * them as a packaging issue or a failed collection. The invoice can come from a supplier's
 * drop-down, a typed invoice number, IdInvoice in the query string on first load, or a postback
 * whose event argument is an invoice id; every path runs loadGridHeader then LoadGridDetail.
 * LoadGridDetail clears the comment and radio buttons, then LoadInfo refills and locks them when
 * an issue is already stored. btnSend_Click reads the ticked rows from the detail grid, sends
 * notification emails and stores an issue record per ticked row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;
using System.Configuration;
using System.Data;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using System.Text;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PackIssues : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every request in Page_Load from the base name in the AppStrings setting; in
        /// this page it only supplies the AfinarBusqueda message.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
       
        protected void Page_Load(object sender, EventArgs e)
        {
            this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            
            if (this.IsPostBack)
            {
                // postEventArgumentID is the __EVENTARGUMENT form key inherited from Page; a
                // postback with a non-empty argument is taken as an invoice id, so the argument
                // must be numeric or Convert.ToInt32 throws. getInvoiceData gets true so the
                // number, date and hidden id are refilled from the database, since the user did
                // not type them.
                if (Request.Params[postEventArgumentID] != string.Empty)
                {
                    int idInvoice = Convert.ToInt32(Request.Params[postEventArgumentID]);

                    getInvoiceData(idInvoice,true);
                                                                                               
                }
            }

            if (!IsPostBack)
            {
                // The typed-number search is the default view; a non-empty IdSupplier in the query
                // string swaps it for a drop-down of that supplier's invoices.
                divCtrolInvoice.Visible = true;


                if (Request.Params["IdSupplier"] != null)
                {
                    if (Request.Params["IdSupplier"].ToString() != string.Empty)
                    {
                        divCtrolInvoice.Visible = false;
                        divDrop.Visible = true;
                        divLabelInvoice.Visible = true;

                        IssuesInvoiceOBJ objSelect = new IssuesInvoiceOBJ();
                        // IdSupplier must be an integer, otherwise Convert.ToInt32 throws
                        // FormatException.
                        objSelect.IdProveedor = Convert.ToInt32(Request.Params["IdSupplier"].ToString());

                        InvoiceIssiuesBLL objBinvoice = new InvoiceIssiuesBLL();
                        ddlInvoice.DataSource = objBinvoice.SelectInvoiceByTransportista(objSelect);
                        ddlInvoice.DataBind();
                        // The list must contain an item with value -1 after binding, because
                        // setting SelectedValue to a value the items lack throws.
                        ddlInvoice.SelectedValue = "-1";

                    }
                }
                // Both keys must be present; IdInvoiceDetail is read again in
                // grdInvoiceDetail_RowDataBound to tick the matching detail row while
                // LoadGridDetail binds.
                if (Request.Params["IdInvoice"] != null && Request.Params["IdInvoiceDetail"] != null)
                {
                    int idFactura = int.Parse(Request.Params["IdInvoice"].ToString());
                    loadGridHeader(idFactura);
                    LoadGridDetail(idFactura);

                    // Set after LoadGridDetail, which clears both radio buttons, so the issues
                    // option ends up checked.
                    rdbIssues.Checked = true;
                   
                }
            }
        }

        protected void ddlInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
          // The selected value must be numeric; it is passed as the invoice id to both loaders.
          int  idFac = Convert.ToInt32(ddlInvoice.SelectedValue);
            
            loadGridHeader(idFac);
            LoadGridDetail(idFac);
           
        }
        protected void grdInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Builds the single row shown in grdInvoice from three lookups: the invoice header for the
        /// session company and invoice id, the customer entity for the company, and the supplier
        /// entity for the header's supplier. Only index 0 of each result is read, so an empty
        /// result makes that access fail. The header is fetched twice; the second result is the one
        /// bound, with number, date and total copied from the first and the customer and supplier
        /// business names added.
        /// </summary>
        protected void loadGridHeader(int idFactura)
        {
            // Convert.ToInt32 yields 0 when the session value is null; the same id feeds the
            // header query and the customer lookup.
            int idComania = Convert.ToInt32(Session["IdCompania"]);
            IssuesInvoiceOBJ objIssue = new IssuesInvoiceOBJ();
            objIssue.IdCompania = idComania;
            objIssue.IdFactura = Convert.ToInt32(idFactura);

            InvoiceIssiuesBLL objBll = new InvoiceIssiuesBLL();
            IList<IssuesInvoiceOBJ> lista = objBll.InvoiceheaderBLL(objIssue);

            Entidad objEntidad = new Entidad();
            objEntidad.IdEntidad = idComania;

            InvoiceIssiuesBLL objBisuues = new InvoiceIssiuesBLL();
            IList<Entidad> listaEnt = objBisuues.InvoiceCostumerBLL(objEntidad);

            IList<IssuesInvoiceOBJ> lista2 = objBll.InvoiceheaderBLL(objIssue);

            // objEntidad is reused, so from here on it identifies the supplier of the first header
            // row rather than the company.
            objEntidad.IdEntidad = lista[0].IdProveedor;//Se obtiene la Entidad del proveedor*

            InvoiceIssiuesBLL objBLLSupplier = new InvoiceIssiuesBLL();
            IList<Entidad> listaEntSupplier = objBLLSupplier.InvoiceSupplierBLL(objEntidad);


            lista2[0].NumeroFactura = lista[0].NumeroFactura;
            lista2[0].FechaFactura =lista[0].FechaFactura;
            lista2[0].Total = lista[0].Total;
            lista2[0].RazonSocial = listaEnt[0].RazonSocial;
            lista2[0].Supplier = listaEntSupplier[0].RazonSocial;
            
            // Binding also reveals the comment box, labels and send button; LoadGridDetail hides
            // them again when the invoice has no detail lines.
            this.grdInvoice.DataSource = lista2;
            this.grdInvoice.DataBind();
            grdInvoice.Visible = true;
            txtComments.Visible = true;
            lblComments.Visible = true;
            lblDetail.Visible = true;
            btnSend.Visible = true;
        }

        /// <summary>
        /// Binds the invoice's detail lines and puts the issue form back into an editable state
        /// before LoadInfo decides whether to lock it.
        /// </summary>
        protected void LoadGridDetail(int idFactura)
        {
           
            FacturaDetalle objDetalle = new FacturaDetalle();
            objDetalle.IdFactura = idFactura;

            
            InvoiceIssiuesBLL objBll = new InvoiceIssiuesBLL();
            IList<FacturaDetalle> lista = objBll.InvoiceDetailBLL(objDetalle);

            // Reset happens before binding so the comment and issue type of a previously viewed
            // invoice do not carry over.
            txtComments.Text = string.Empty;
            rdbCollFailed.Checked = false;
            rdbIssues.Checked = false;


            txtComments.Enabled = true;
            btnSend.Enabled = true;

            if (lista.Count > 0)
            {
                this.grdInvoiceDetail.DataSource = lista;
                this.grdInvoiceDetail.DataBind();
                grdInvoiceDetail.Visible = true;
                lblDetail.Visible = true;
                btnSend.Visible = true;

                // Reached only when detail rows exist; LoadInfo disables comment and send when an
                // issue is already recorded for this invoice.
                LoadInfo(idFactura);
            }
            else
            {
                grdInvoiceDetail.Visible = false;
                lblDetail.Visible = false;
                btnSend.Visible = false;
                lblComments.Visible = false;
                txtComments.Visible = false;

                // Asks the browser to run InvoiceWithoutDetail(); registering through
                // ScriptManager lets the call reach the client on partial postbacks too.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "InvoiceWithoutDetail", "javascript:InvoiceWithoutDetail();", true);
            }
        }

        /// <summary>
        /// Handles every ticked detail row on its own: for each one it builds and sends
        /// notification emails, then inserts one package issue and links the row's detail id to it.
        /// Nothing is read from the grid unless one of the two issue types is chosen.
        /// </summary>
        protected void btnSend_Click(object sender, EventArgs e)
        {

            if (rdbCollFailed.Checked || rdbIssues.Checked)
            {
                foreach (GridViewRow row in grdInvoiceDetail.Rows)
                {
                    // Cell positions are fixed: 0 is the item, 3 the description and 7 the detail
                    // id used further down, so reordering the grid's columns changes what is sent
                    // and stored.
                    bool rd = ((CheckBox)row.FindControl("NotifiedColum")).Checked;

                    if (rd == true)
                    {
                        string subject = string.Empty;
                        string item = row.Cells[0].Text;
                        string nInvoice = string.Empty;
                        string Supplier = string.Empty;
                        string desPart = row.Cells[3].Text;
                        LoginInfo loginInfo = getLoginInfo();
                        

                        if (rdbCollFailed.Checked)
                            subject = Resources.SupplyTrack.collectionFailed;
                        if (rdbIssues.Checked)
                            subject = Resources.SupplyTrack.PackIssues;

                        // itemsSelected walks the whole grid, so this list holds the parts of
                        // every ticked row, looked up by supplier part number, not only the
                        // current row's.
                        IList<ParteModelo> ListObjParte = itemsSelected();

                        foreach (GridViewRow rowGridTrue in grdInvoice.Rows)
                        {
                            // The loop keeps the last header row's NumeroFactura data key and cell
                            // 1 text, so grdInvoice must list NumeroFactura among its data keys.
                            nInvoice = (string)grdInvoice.DataKeys[rowGridTrue.RowIndex].Values["NumeroFactura"];
                            Supplier = rowGridTrue.Cells[1].Text;
                        }


                        Factura objfa = new Factura();
                        objfa.NumeroFactura = nInvoice;
                        
                       
                        InvoiceIssiuesBLL objadp2 = new InvoiceIssiuesBLL();
                        // The invoice is found again by its number; only the first match is used
                        // for the id and supplier below.
                        IList<Factura> objinvoice = objadp2.InvoiceIdFacBLL(objfa);

                        
                        FacturaDetalleFinder objfd = new FacturaDetalleFinder();
                        objfd.IdFactura = objinvoice[0].IdFactura;


                        StringBuilder strSubject = new StringBuilder();
                        

                        if (ListObjParte.Count > 0)
                        {
                            for (int i = 0; i < ListObjParte.Count; i++)
                            {
                                // Queried again for each part with the same supplier and invoice
                                // ids, so each pass starts from a fresh DataSet and the elements
                                // appended below do not accumulate.
                                DataSet datos = clsNotificaciones.ConsultarDatosNotificacionIssues(ApplicationSettings.ConnectionString, objinvoice[0].IdProveedor, objfd.IdFactura);
                                // XmlDataDocument rejects edits made through the XML API while the
                                // DataSet enforces constraints, so this must be off before the
                                // AppendChild calls.
                                datos.EnforceConstraints = false;//DESHABILITA LA VALIDACION
                                XmlDataDocument atencion = new XmlDataDocument(datos);
                                // The elements go under the first Table element, the first row of
                                // the first result table; when the query returns no rows this node
                                // is null and AppendChild fails.
                                XmlNode myNode = atencion.SelectSingleNode("//Table");
                                XmlElement myElem;
                                

                                myElem = atencion.CreateElement("URLSitio");
                                myElem.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("URLSitioEstilo");
                                myElem.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("Item");
                                myElem.InnerText = item;
                                myNode.AppendChild(myElem);

                                // Per-part values come from ListObjParte[i], while item and
                                // description come from the row being processed in the outer loop.
                                myElem = atencion.CreateElement("idInvoice");
                                myElem.InnerText = objinvoice[0].IdFactura.ToString();
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("InvoiceNumber");
                                myElem.InnerText = nInvoice;
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("idPart");
                                myElem.InnerText = ListObjParte[i].IdParte.ToString();
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("Description");
                                myElem.InnerText = desPart;
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("PartNumber");
                                myElem.InnerText = ListObjParte[i].NumeroCompania;
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("Supplier");
                                myElem.InnerText = Supplier;
                                myNode.AppendChild(myElem);

                                myElem = atencion.CreateElement("Comments");
                                myElem.InnerText = txtComments.Text;
                                myNode.AppendChild(myElem);

                                String lenguaje = Convert.ToString(Session["Culture"]);
                                // The first row's Email column selects the copy recipients through
                                // GetNotificationsCopyByEmail; the main recipient is the
                                // NotificationsEMail setting.
                                DataTable dt1 = datos.Tables[0];

                                Settings settings = getSettingsObject();
                                // With settings present, PreSubjectText and a space are prepended:
                                // prefix "[QA]" and subject "Pack issues" give "[QA] Pack issues";
                                // with no settings the subject is unchanged.
                                string fullSubject = subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

                                // This instance carries only the session company id, while the
                                // culture, login and company passed at the end come from the
                                // session login info.
                                GeneralContentBLL objGeneralBLL = new GeneralContentBLL(new LoginInfo() { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });

                                objGeneralBLL.EnviarNotificacion(ConfigurationSettings.AppSettings["NotificationsEMail"],
                                        objGeneralBLL.GetNotificationsCopyByEmail(dt1.Rows[0]["Email"].ToString()),
                                        fullSubject,
                                        atencion,
                                        Server.MapPath("~/Recursos/Plantillas/NotificationPackIssues.xslt"),
                                        lenguaje,
                                        ConfigurationSettings.AppSettings["SMTPServer"],
                                        false,
                                        new string[] { },
                                        loginInfo.Culture, 
                                        loginInfo.Login, 
                                        loginInfo.IdCompany, 
                                        ConfigurationSettings.AppSettings["DirSitio"]);

                                
                            }


                            // One issue record per ticked row, written after its emails; its type
                            // is 'F' for a failed collection and 'P' otherwise.
                            PackageIssue objPackIssue = new PackageIssue();
                            objPackIssue.IdInvoice = Convert.ToInt32(objinvoice[0].IdFactura);

                            if (rdbCollFailed.Checked) objPackIssue.Type = 'F'; else objPackIssue.Type = 'P';
                            
                            objPackIssue.Date = DateTime.Now;
                            objPackIssue.Login = Session["Login"].ToString(); // Se asigna el login del usuario logueado
                            objPackIssue.Comment = txtComments.Text;

                            PackageIssueBLL objBLLPackIssue = new PackageIssueBLL(loginInfo);
                            // InsertPackageIssue returns the new id, which must be set on the
                            // object before InsertPackageIssueDetail links the detail line to it.
                            objPackIssue.IdPackageIssue = objBLLPackIssue.InsertPackageIssue(objPackIssue);
                           
                            // Cell 7 must hold a numeric detail id, otherwise Convert.ToInt32
                            // throws.
                            objPackIssue.IdInvoiceDetail = Convert.ToInt32(row.Cells[7].Text);

                            objBLLPackIssue.InsertPackageIssueDetail(objPackIssue);

                            ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "SelectDetail"
                            , "javascript:Sent();", true);
                        }


                      

                    }
                    else
                    {
                        // An unticked row asks the client to run SelectDetail().
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "SelectDetail"
                        , "javascript:SelectDetail();", true);
                    }


                }
            


            }
            else
            {
                // No issue type chosen: the grid is not read and the client is asked to run
                // SelectIssues().
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "selectIssue", "javascript:SelectIssues();", true);
            }
            
        }

        /// <summary>
        /// Reads the settings of the session user's company and returns the first match, or null
        /// when there are none; btnSend_Click treats null as no subject prefix.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL objBll = new SettingsBLL(new LoginInfo());
            Settings objSettings = new Settings();
            IList<Settings> result = new List<Settings>();

            objSettings.IdCompany = getLoginInfo().IdCompany;
            result = objBll.Select(objSettings);

            return result.Count > 0 ? result[0] : null;


        }

        /// <summary>
        /// Builds a text summary of the ticked detail rows: each adds " Item ", then item, part
        /// number and description separated by spaces, then two line breaks, with " and " before
        /// every entry after the first; " from " plus cell 1 of each header row follows, then a
        /// final line break. Ticking items 1 and 2 gives " Item 1 …" then " and  Item 2 …" before
        /// the " from " part.
        /// </summary>
        public StringBuilder checkBoxesSelected()
        {

            StringBuilder strbuild = new StringBuilder();
            bool append = false;

            foreach (GridViewRow row in grdInvoiceDetail.Rows)
            {

                bool rd = ((CheckBox)row.FindControl("NotifiedColum")).Checked;

                if (rd == true)
                {
                    // append turns true after the first ticked row, so the joiner only appears
                    // between entries.
                    if (append)
                    {
                        strbuild.Append(" and ");
                    }

                    strbuild.Append(" Item ");
                    String item = row.Cells[0].Text;
                    strbuild.Append(item);

                    strbuild.Append(" ");

                    String partNum = row.Cells[2].Text;
                    strbuild.Append(partNum);

                    strbuild.Append(" ");

                    String desPart = row.Cells[3].Text;
                    strbuild.Append(desPart);

                    strbuild.Append(Environment.NewLine);

                    strbuild.AppendLine();
                    append = true;
                }
            }

            foreach (GridViewRow row2 in grdInvoice.Rows)
            {
                String nInvoice = row2.Cells[1].Text;

                strbuild.Append(" from ");
                strbuild.Append(nInvoice);

            }

            strbuild.AppendLine();
            return strbuild;
        }

        /// <summary>
        /// Turns each ticked detail row into a part model: cell 2 serves both as the company number
        /// shown in the email and as the supplier part number looked up through PartsXSupplierBLL,
        /// whose result supplies IdParte. objPD is reused, only its part number changing before
        /// each lookup, and the BLL receives a new empty LoginInfo rather than the session one.
        /// </summary>
        protected IList<ParteModelo> itemsSelected()
        {
            IList<ParteModelo> listModParte = new List<ParteModelo>();
            LoginInfo loginInfo = new LoginInfo();

            FacturaDetalle objFacDetalle = new FacturaDetalle();
            PartsXSupplierBLL objPARXSUPBLL = new PartsXSupplierBLL(loginInfo);
            PartsXSupplier objPD = new PartsXSupplier();
            PartsXSupplier searchPD = new PartsXSupplier();

            int Num = 0;

            foreach (GridViewRow row in grdInvoiceDetail.Rows)
            {

                bool rd = ((CheckBox)row.FindControl("NotifiedColum")).Checked;

                if (rd == true)
                {
                    ParteModelo objPM = new ParteModelo();

                    objPD.SupplierPartNumber = row.Cells[2].Text;
                    objPM.NumeroCompania = (String)objPD.SupplierPartNumber;

                    searchPD = objPARXSUPBLL.SelectByPartNumber(objPD);

                    objPM.IdParte = searchPD.IdParte;
                    listModParte.Add(objPM);
                }
            }
            return listModParte;
        }


        /// <summary>
        /// Returns the LoginInfo stored in session under objLoginInfo, or null when the key is
        /// absent; the cast throws if another type is stored there.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return loginInfo;
        }

        /// <summary>
        /// Runs for each row while LoadGridDetail binds; when the request carries IdInvoiceDetail,
        /// the data row whose IdDetalleFactura equals it gets its NotifiedColum checkbox ticked.
        /// The DataItem cast holds because LoadGridDetail binds FacturaDetalle objects, and
        /// int.Parse throws on a non-numeric id.
        /// </summary>
        protected void grdInvoiceDetail_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            
           
                if (Request.Params["IdInvoiceDetail"] != null)
                {
                    int ID = int.Parse(Request.Params["IdInvoiceDetail"].ToString());
                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {

                        System.Web.UI.WebControls.CheckBox chkActivo = (System.Web.UI.WebControls.CheckBox)e.Row.Cells[6].FindControl("NotifiedColum");

                        int IdFactD = ((FacturaDetalle)e.Row.DataItem).IdDetalleFactura;

                        if (ID == IdFactD)

                            chkActivo.Checked = true;

                    }

                }
                



        }

        /// <summary>
        /// Looks up stored package issues for the invoice; when there is at least one, the first
        /// one's comment and type are shown and comment and send are disabled, making an invoice
        /// with a recorded issue read-only here. Type 'F' selects the failed collection option, any
        /// other value selects issues.
        /// </summary>
        protected void LoadInfo(int idInvoice)
        {
            LoginInfo loginInfo = getLoginInfo();
            IList<PackageIssue> lstPackIssue = new List<PackageIssue>();
            PackageIssueBLL packIssue = new PackageIssueBLL(loginInfo);

            PackageIssueFinder finPackIssue = new PackageIssueFinder();
            finPackIssue.IdInvoice =  idInvoice;
            
            lstPackIssue = packIssue.SelectPackageIssue(finPackIssue);

            if (lstPackIssue.Count > 0)
            {
                txtComments.Text = lstPackIssue[0].Comment;

                Char type = lstPackIssue[0].Type;

                if (type == 'F')
                {
                    rdbCollFailed.Checked = true;
                }
                else
                {
                    rdbIssues.Checked = true;
                }

                txtComments.Enabled = false;
                btnSend.Enabled = false;
            }
                    
        }


        /// <summary>
        /// Reports a search control's result in lblMensaje: an exception is mapped through
        /// getSupplyTrackErrorMessage, a null object gives the invoice-not-found error, and a found
        /// invoice leaves the label unchanged.
        /// </summary>
        protected void Invoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                if (e.Exception != null)
                {
                    lblMensaje.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
                else if (e.SupplyTrackObject == null)
                {
                    lblMensaje.Text = Resources.Errors.InvoiceNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensaje.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Searches the typed number as an exact match, invoices only, within the user's company.
        /// One match loads it through getInvoiceData with false because the number is already in
        /// the box; several matches ask the user to refine; no match, or a blank box, clears and
        /// hides the invoice area, with a not-found message only when a number was given.
        /// </summary>
        protected void btnValidateInvoice_Click(object sender, EventArgs e)
        {
            if (txtInvoiceNumber.Text.Trim() != string.Empty)
            {
                LoginInfo loginInfo = getLoginInfo();
                FacturaFinder finder = new FacturaFinder();
                FacturaBLL invoiceBLL = new FacturaBLL(loginInfo);
                IList<Factura> invoice = new List<Factura>();

                finder.IdCompania = loginInfo.IdCompany;
                finder.Folio = txtInvoiceNumber.Text;
                finder.ExactNumber = true;
                finder.SelectInvoiceOnly = true;

                invoice = invoiceBLL.Select(finder);

                if (invoice.Count > 0)
                {
                    if (invoice.Count == 1)
                    {
                        lblInvoiceDate.Text = invoice[0].FechaFactura.ToString();
                        int idInvoice = invoice[0].IdFactura;
                        hdnIdInvoice.Value = idInvoice.ToString();
                        getInvoiceData(idInvoice,false);
                        
                        
                    }
                    else
                    {
                        lblMensaje.Text = this.LocRM.GetString("AfinarBusqueda");
                    }
                }
                else
                {
                    lblInvoiceDate.Text = string.Empty;
                    txtInvoiceNumber.Text = string.Empty;
                    hdnIdInvoice.Value = string.Empty;
                    grdInvoice.Visible = false;
                    grdInvoiceDetail.Visible = false;
                    lblDetail.Visible = false;
                    btnSend.Visible = false;
                    lblComments.Visible = false;
                    txtComments.Visible = false;
                    lblMensaje.Text = Resources.SupplyTrack.InvoiceNotFound;
                }
            }
            else
            {
                lblInvoiceDate.Text = string.Empty;
                txtInvoiceNumber.Text = string.Empty;
                hdnIdInvoice.Value = string.Empty;
                grdInvoice.Visible = false;
                grdInvoiceDetail.Visible = false;
                lblDetail.Visible = false;
                btnSend.Visible = false;
                lblComments.Visible = false;
                txtComments.Visible = false;
            }
        }

        /// <summary>
        /// Shared loader for the typed-number and event-argument paths; with searchInvoice true it
        /// also reads the invoice to fill date, number and hidden id, which that path has no other
        /// source for.
        /// </summary>
        private void getInvoiceData(int idInvoice, bool searchInvoice)
        {
            loadGridHeader(idInvoice);
            LoadGridDetail(idInvoice);
            lblMensaje.Text = string.Empty;                       

            if (searchInvoice)
            {
                LoginInfo loginInfo          = getLoginInfo();
                FacturaBLL invoiceBLL        = new FacturaBLL(loginInfo);
                Factura objFactura           = new Factura();
      
                objFactura = invoiceBLL.Select(idInvoice);
                         
                lblInvoiceDate.Text       = objFactura.FechaFactura.ToString();
                txtInvoiceNumber.Text     = objFactura.NumeroFactura;
                hdnIdInvoice.Value        = idInvoice.ToString();
            }

        }

        /// <summary>
        /// Returns the page to its empty state; the drop-down keeps its items but loses its
        /// selection.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            rdbCollFailed.Checked = false;
            rdbIssues.Checked = false;
            ddlInvoice.ClearSelection();
            txtInvoiceNumber.Text = "";
            txtComments.Text = "";
            lblMensaje.Text = "";
            lblInvoiceDate.Text = "";

            lblComments.Visible = false;
            lblDetail.Visible = false;
            txtComments.Visible = false;

            
            btnSend.Visible = false;
            grdInvoiceDetail.Visible = false;
            grdInvoice.Visible = false;
        }
    }
}
