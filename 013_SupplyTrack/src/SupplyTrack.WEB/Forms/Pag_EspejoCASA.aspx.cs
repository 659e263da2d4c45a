/*
 * Lets the user build a list of pedimentos, one at a time, from the autocomplete selection, and
 * generate the CASA mirror files for them. It then logs the run and hands the resulting zip name
 * to the browser for download. The selected list lives in ViewState through lstPrepedimentos, and
 * every grid handler and button reads or rewrites that same list. btnGenerate_OnClick must run
 * before btnDownload_OnClick. Its zip name, kept in hdfCorrectDownload, names the folder under
 * C:\Espejo\ that the download handler zips, streams and then deletes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;
using Obout.Grid;
using GridColumn=Obout.Grid.GridColumn;
using Ionic.Zip;

namespace SupplyTrack.WEB
{
    public partial class Pag_EspejoCASA : SupplyTrackPage
    {
        #region Properties
        public string URLWSPedimento
        {
            get { return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.PedimentoEspejoCASA); }
        }

        private enum Enum_grdSelectedPeds
        {
            IdPrepedimento,
            TipoOperation,
            Referencia,
            NumeroPedimento,
            TO,
            EntidadDespacho,
            Patente,
            IdAduanaDespacho,
            ClavëPedimento,
            Delete
        }

        #region IdPedimento
        /// <summary>
        /// Gives the id chosen in the autocomplete, taken from the hidden field. It returns -1 when
        /// the field is empty or not an integer, so callers test for a value above 0. For example,
        /// "42" gives 42, while "" or "abc" gives -1.
        /// </summary>
        private int IdPedimento
        {
            get
            {
                int id = -1;

                if (!string.IsNullOrEmpty(this.hdfIdPedimentoAutoComplete.Value))
                {
                    if (!int.TryParse(this.hdfIdPedimentoAutoComplete.Value.ToString(), out id))
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }

                return id;
            }
        }

        #endregion

        #region lstPrepedimentos
        /// <summary>
        /// Holds the selected pedimentos in ViewState under the key "lstPrepedimetos", so the list
        /// survives postbacks. The getter casts to List&lt;Pedimento&gt;, so whatever is stored
        /// must be a List. Being in ViewState, its items must be serializable. The list is null
        /// until Page_Load sets it on the first request.
        /// </summary>
        protected IList<Pedimento> lstPrepedimentos
        {
            get 
            {
                return (List<Pedimento>)this.ViewState["lstPrepedimetos"]; 
            }
            set { this.ViewState["lstPrepedimetos"] = value; }
        }

        #endregion
        #endregion

        #region Events

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs the role check, the entity info and the empty grid only on the first request.
            // Postbacks rely on ViewState for the list.
            if (!this.IsPostBack)
            {
                SecurityBLL objBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!objBLL.IsInRole("1781"))
                {
                    Response.Redirect("~/formas/noacceso.aspx");
                } 

                ShowAAInfo(); 

                this.lstPrepedimentos = new List<Pedimento>();
                //Init controles
                FillObjects.FillOboutGrid(this.grdSelectedPeds, null, Session["culture"].ToString());
                HideInfo();
            }
           
            // The value "1" is treated as a finished download. The download error is hidden and
            // the flag goes back to "0", so it is handled only once.
            if (hdfCorrectDownload.Value == "1")
            {
                lblErrorDowload.Visible = false;
                hdfCorrectDownload.Value = "0";
            }
            
        }
        #endregion

        #region AddPedimento
        /// <summary>
        /// Adds the autocomplete's pedimento to the selected list after checking it. A pedimento
        /// already in the list, matched by IdPrepedimento, is dropped silently. When the list is
        /// not empty, the new one must share IdPatente with the first entry, and also its IdAduana
        /// or its IdAduanaDespacho. An empty Referencia is always rejected. Each rejection clears
        /// the search box and returns without touching the list. Example: the first entry has
        /// patente 3, aduana 10 and despacho 20; a new one with patente 3, aduana 11 and despacho
        /// 20 is accepted.
        /// </summary>
        protected void btnAddPedimento_OnClick(object sender, EventArgs e)
        {
            if (this.IdPedimento > 0)
            {
                LoginInfo objLogin = SupplyTrackPage.getLoginInfo();
                PedimentoFinder finder = new PedimentoFinder();
                finder.IdPrepedimento = IdPedimento;

                //BLL Def
                PedimentoExpoBLL expoBll = new PedimentoExpoBLL(objLogin);
                PedimentoImpoBLL impoBll = new PedimentoImpoBLL(objLogin);

                IList<PedimentoExpo> lstExpos = expoBll.Select(finder);
                IList<PedimentoImpo> lstImpos = impoBll.Select(finder);

                IList<Pedimento> tmpPed = new List<Pedimento>();
                IList<Pedimento> tmpListOld = new List<Pedimento>();
                Pedimento tmpMaster = new Pedimento();

                bool First = true;

                // Takes only the first element as the reference for the patente and aduana rule.
                // The break ends the loop after one pass.
                foreach (Pedimento thisped in lstPrepedimentos)
                {
                    if (First)
                    {
                        First = false;
                        tmpMaster = thisped;
                        break;
                    }
                }
                foreach (Pedimento pedimentoUpdate in lstPrepedimentos)
                {
                    tmpListOld.Add(pedimentoUpdate);
                }
                //copiamos los pedimentos existentes
                foreach (Pedimento currentRow in lstPrepedimentos)
                {
                    tmpPed.Add(currentRow);
                }
                int count = 0;
                count = lstPrepedimentos.Count;
                Pedimento thisPedimento;
                // When the id returns export rows, the export record is used; otherwise the first
                // import record is used.
                if (lstExpos != null && lstExpos.Count > 0)
                    thisPedimento = lstExpos[0];
                else
                    thisPedimento = lstImpos[0];

                if (count > 0)
                {
                    bool validate = true;

                    // Finding a duplicate returns at once, so the later code only ever sees a
                    // pedimento that is new to the list.
                    foreach (Pedimento tmp1 in tmpListOld)//Evita agregar el mismo pedimento que existe en la lista.
                    {
                        if (tmp1.IdPrepedimento == thisPedimento.IdPrepedimento)
                        {
                            validate = false;
                            this.txtSearchPedimentoAutoComplete.Text = string.Empty;
                            this.hdfIdPedimentoAutoComplete.Value = string.Empty;
                            return;
                        }
                    }

                    if (validate)//Si es un pedimento diferente.
                    {
                        // A match on either IdAduana or IdAduanaDespacho is enough, but IdPatente
                        // must always be equal.
                        if (thisPedimento.IdPatente == tmpMaster.IdPatente && (thisPedimento.IdAduana == tmpMaster.IdAduana || thisPedimento.IdAduanaDespacho == tmpMaster.IdAduanaDespacho))
                        {
                            if (thisPedimento.Referencia == "")//Check no reference error
                            {
                                this.txtSearchPedimentoAutoComplete.Text = string.Empty;
                                this.hdfIdPedimentoAutoComplete.Value = string.Empty;
                                lblErrorToSelectPediment.Text = string.Format(SupplyTrack.Resources.SupplyTrack.ErrorReferenceCASA);
                                lblErrorToSelectPediment.Visible = true;
                                lblErrorDowload.Visible = false;
                                return;
                            }
                            tmpPed.Add(thisPedimento);
                        }
                        else
                        {
                            this.txtSearchPedimentoAutoComplete.Text = string.Empty;
                            this.hdfIdPedimentoAutoComplete.Value = string.Empty;
                            lblErrorToSelectPediment.Text = string.Format(SupplyTrack.Resources.SupplyTrack.ErrorPatentCasa);
                            lblErrorToSelectPediment.Visible = true;
                            lblErrorDowload.Visible = false;
                            return;
                        }
                    }
                }
                else                    
                {
                    if (thisPedimento.Referencia == "")
                    {
                        this.txtSearchPedimentoAutoComplete.Text = string.Empty;
                        this.hdfIdPedimentoAutoComplete.Value = string.Empty;
                        lblErrorToSelectPediment.Text = string.Format(SupplyTrack.Resources.SupplyTrack.ErrorReferenceCASA);
                        lblErrorToSelectPediment.Visible = true;
                        lblErrorDowload.Visible = false;
                        return;
                    }
                    tmpPed.Add(thisPedimento);
                }
                // The grid and ViewState both get the new list. Clearing the hidden id afterwards
                // stops a repeated click from adding again without a new selection.
                grdSelectedPeds.DataSource = tmpPed;
                lstPrepedimentos = tmpPed;
                grdSelectedPeds.DataBind();
                //Reset parameters
                this.txtSearchPedimentoAutoComplete.Text = string.Empty;
                this.hdfIdPedimentoAutoComplete.Value = string.Empty;
                btnGenerate.Visible = true;
                grdSelectedPeds.Visible = true;
                lblErrorToSelectPediment.Visible = false;
                lblErrorDowload.Visible = false;
            }
            else
            {
                this.txtSearchPedimentoAutoComplete.Text = string.Empty;
                lblErrorToSelectPediment.Text = string.Format(SupplyTrack.Resources.SupplyTrack.SelectValidPediment);
                lblErrorToSelectPediment.Visible = true;
                lblErrorDowload.Visible = false;
            }
        }
        #endregion

        #region NewPedimentCASA
        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("Pag_EspejoCASA.aspx");
        }
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Fills the entity panel from the session entity only when Session["Tipo"] is "A" and the
        /// user lacks the role checked here. In every other case the hidden entity id is cleared
        /// and the panel is hidden. int.Parse throws if Session["IdEntidad"] is not numeric.
        /// </summary>
        public void ShowAAInfo()
        {
            if (Session["Tipo"].ToString() == "A")
            {
                SecurityBLL objBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!objBLL.IsInRole("1782"))
                {
                    LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();

                    hdnIdEntidadDespacho.Value = Session["IdEntidad"].ToString();
                    EntidadFinder EntFinder = new EntidadFinder();
                    EntidadBLL EntBLL = new EntidadBLL(objLoginInfo);
                    Entidad objEnt = new Entidad();
                    EntFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                    objEnt = EntBLL.SelectentityObjectById(EntFinder);

                    lblTaxIdNumber.Text = objEnt.RFC;
                    lblNumber.Text = objEnt.NumeroEntidad;
                    lblCorporateName.Text = objEnt.RazonSocial;
                    tblSupplierLocation.Visible = true;
                }
                else
                {
                    hdnIdEntidadDespacho.Value = string.Empty;
                    tblSupplierLocation.Visible = false;
                }
            }
            else
            {
                hdnIdEntidadDespacho.Value = string.Empty;
                tblSupplierLocation.Visible = false;
            }
        }

        #region grdSelectedPeds_RowDeleting
        protected void grdSelectedPeds_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            try
            {
                // The row's IdPrepedimento is read from the template's label text, not from the
                // row index. This keeps the removal right even if the grid order differs from the
                // list.
                int index = int.Parse(((Label)grdSelectedPeds.Rows[e.RowIndex].FindControl("lblIdPrepedimento")).Text);

                foreach (Pedimento currenttmp in lstPrepedimentos)
                    if (currenttmp.IdPrepedimento == index)
                    {
                        // The break after Remove is needed because changing a List during foreach
                        // makes the next iteration throw InvalidOperationException.
                        lstPrepedimentos.Remove(currenttmp);
                        break;
                    }

                grdSelectedPeds.DataSource = lstPrepedimentos;

                lstPrepedimentos = lstPrepedimentos;
                grdSelectedPeds.DataBind();
                
            }
            catch (SupplyTrackValidationException)
            {
            }
        }
        #endregion

        #region grdPedimentos Events
        protected void grdPedimentos_delete(object sender, GridRecordEventArgs e)
        {
            return;
        }
        #endregion

        #region grdSelectedPeds Events
        protected void grdSelectedPeds_delete(object sender, GridRecordEventArgs e)
        {
            return;
        }

        /// <summary>
        /// For each data row, shows Importation when TipoOperacion is "1" and Exportation for any
        /// other non-empty value. It also replaces the despacho aduana text with the catalog's
        /// StringVar1. This means one catalog lookup per row. Any exception, such as a non-numeric
        /// IdAduanaDespacho, is swallowed, and the row keeps its default cell text.
        /// </summary>
        protected void grdSelectedPeds_OnRowDataBound(object sender, GridRowEventArgs e)
        {
            try
            {
                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:
                        Hashtable record = e.Row.ToHashtable();
                        string TOperation = record["TipoOperacion"].ToString();
                        string strIdAduanaDespacho = record["IdAduanaDespacho"].ToString();
                        int IdAduanaDespacho = int.Parse(strIdAduanaDespacho);
                        LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
                        CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
                        Catalogo objCatalogo = catalogoBLL.Select(IdAduanaDespacho);
                        if (!string.IsNullOrEmpty(TOperation))
                        {
                            if (TOperation == "1")
                            {
                                ((Label)((TableRow)e.Row).Cells[4].FindControl("lblOT")).Text = string.Format(SupplyTrack.Resources.SupplyTrack.Importation);
                            }
                            else
                            {
                                ((Label)((TableRow)e.Row).Cells[4].FindControl("lblOT")).Text = string.Format(SupplyTrack.Resources.SupplyTrack.Exportation);
                            }
                        }
                        if (!string.IsNullOrEmpty(objCatalogo.StringVar1))
                        {
                            ((Label)((TableRow)e.Row).Cells[7].FindControl("lblAduanaDespacho")).Text = objCatalogo.StringVar1;    
                        }
                        
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        protected void grdSelectedPeds_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

            // Get the current row being databound
            GridViewRow thisRow = e.Row;
            
            // If the row being databound is a header or a data row:
            if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
            {
            }
        }

        protected void grdSelectedPeds_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            AdvancedPaymentBLL blladvPayment = new AdvancedPaymentBLL(SupplyTrackPage.getLoginInfo());

            switch (e.CommandName)
            {
                case "DeleteRow":
                    break;
            }

        }

        /// <summary>
        /// Removes the pedimento whose id is in hdfIdPrepedimento and rebinds the grid. The
        /// int.Parse runs before the try, so a non-numeric value is not handled by the catch. When
        /// the list becomes empty, the grid, the generate button and the download error are hidden.
        /// </summary>
        protected void btnDeleteRow_OnClick(object sender, EventArgs e)
        {
            int IdPrepedimentoDel = int.Parse(this.hdfIdPrepedimento.Value);
            try
            {
                foreach (Pedimento currenttmp in lstPrepedimentos)
                    if (currenttmp.IdPrepedimento == IdPrepedimentoDel)
                    {
                        lstPrepedimentos.Remove(currenttmp);
                        break;
                    }
                lstPrepedimentos = lstPrepedimentos;

                FillObjects.FillOboutGrid(this.grdSelectedPeds, lstPrepedimentos, Session["culture"].ToString());
                
                if (lstPrepedimentos.Count < 1)
                {
                    grdSelectedPeds.Visible = false;
                    btnGenerate.Visible = false;
            	    lblErrorDowload.Visible = false;
                }

            }
            catch (SupplyTrackValidationException)
            {
            }
        }
        
        /// <summary>
        /// Generates the XML for every selected pedimento and saves it through the BLL, which
        /// returns the zip name. If anything fails, the exception message is shown and the method
        /// returns before any log is written. On success, the name goes into hdfCorrectDownload,
        /// and a log row records the pedimentos and local Mexico time. The list is then emptied.
        /// Finally a startup script calls the client function Descargar with the zip name.
        /// </summary>
        protected void btnGenerate_OnClick(object sender, EventArgs e)
        {
            string DirectoryXMLHost = @"C:\Espejo\";
            
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            
            EspejoCASABLL bll = new EspejoCASABLL(objLoginInfo);


            IList<int> IdPrepedimentos = new List<int>();
            if (lstPrepedimentos.Count > 0)
            {
                foreach (Pedimento thisped in lstPrepedimentos)
                {
                    IdPrepedimentos.Add(thisped.IdPrepedimento);
                }
            }
            EspejoCASABLL bllsave = new EspejoCASABLL(objLoginInfo);
            IList<XmlDocument> ListaXDoc = new List<XmlDocument>();

            XmlDocument[] ArrXDoc = new XmlDocument[75]; 

            string zipName="";

            try
            {
                // The array returned by the BLL replaces the preallocated one and is passed
                // straight to SaveXMLInFolder together with the same list.
                ArrXDoc = bll.GenerateXMLEspejoCASA(IdPrepedimentos); 

                zipName = bllsave.SaveXMLInFolder(ArrXDoc , lstPrepedimentos);
            }
            catch (Exception exe)
            {
                string error = exe.Message;
                lblErrorDowload.Text = exe.Message;
                lblErrorDowload.Visible = true;
                hdfCorrectDownload.Value = "0";
                lblErrorToSelectPediment.Visible = false;
                return;
            }

            lblErrorDowload.Visible = false;
            hdfCorrectDownload.Value = zipName;

            //Saving log in DB.
            EspejoCASALogBLL bllLog = new EspejoCASALogBLL(objLoginInfo);
            EspejoCASALog objlog = new EspejoCASALog();

            objlog.Active = true;
            objlog.CreatedBy = objLoginInfo.Login;
            objlog.IdCompania = objLoginInfo.IdCompany;

            // The log's Pedimentos text is the plain concatenation of CreateStringPedimentos for
            // each id, in list order. Any separator must come from that method.
            string RecordedPedimentos = "";
            foreach (Pedimento currenttmp in lstPrepedimentos)
            {
                string idPediment = bllLog.CreateStringPedimentos(currenttmp.IdPrepedimento);
                RecordedPedimentos += idPediment;
            }
            objlog.Pedimentos = RecordedPedimentos;


            objlog.CreationDate = GetLocalDate();
            objlog.ModifiedDate = GetLocalDate();
            bllLog.Insert(objlog);
            //Refresh the grid of selected pedimentos.
            foreach (int currentPediment in IdPrepedimentos)
            {
                foreach (Pedimento currenttmp in lstPrepedimentos)
                    if (currenttmp.IdPrepedimento == currentPediment)
                    {
                        lstPrepedimentos.Remove(currenttmp);
                        break;
                    }
                lstPrepedimentos = lstPrepedimentos;
            }
            grdSelectedPeds.Visible = false;
            btnGenerate.Visible = false;

            FillObjects.FillOboutGrid(this.grdSelectedPeds, null, Session["culture"].ToString());
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Descargar", "Descargar('" + zipName + "');", true);
        }

        /// <summary>
        /// Zips every file in C:\Espejo\ plus the trimmed hdfCorrectDownload value and writes the
        /// zip to the response as an attachment. It then deletes that folder and ends the response.
        /// The folder is created first when it is missing, so zipping runs even with nothing to
        /// add.
        /// </summary>
        protected void btnDownload_OnClick(object sender, EventArgs e)
        {
            string dir = @"C:\Espejo\";
            string hdf = this.hdfCorrectDownload.Value;

            string DirectoryXMLHost = dir + hdf.Trim();
            if (!Directory.Exists(DirectoryXMLHost))
            {
                Directory.CreateDirectory(DirectoryXMLHost);
            }
            
            Response.ContentType = "application/zip";
            
            // The attachment file name uses the hidden value untrimmed, while the folder path uses
            // the trimmed one.
            Response.AddHeader("content-disposition", "attachment; filename=" + hdf);

            using (ZipFile zip = new ZipFile())
            {
                bool directoryPathInArchive = false;

                // In this DotNetZip overload, "" is the path inside the archive, so files sit at
                // the root. The boolean is the recurse flag, so subfolders are not included.
                zip.AddSelectedFiles("*.*", DirectoryXMLHost, "", directoryPathInArchive);
                
                zip.Save(Response.OutputStream);
            }

            if (Directory.Exists(DirectoryXMLHost))
            {
                // The folder is deleted recursively only after the zip has been written to the
                // output stream, so each generated zip can be downloaded once.
                Directory.Delete(DirectoryXMLHost, true);
            }

            Response.Flush();
            Response.Clear();
            Response.End();
        }
        #endregion
        #endregion
        /// <summary>
        /// Method to hide the error and succesful messages
        /// </summary>
        private void HideInfo()
        {
            btnGenerate.Visible = false;
            grdSelectedPeds.Visible = false;
            lblErrorToSelectPediment.Visible = false;
            lblErrorDowload.Visible = false;
            hdfCorrectDownload.Value = "0";
        }
        /// <summary>
        /// Converts the current UTC time to the "Central Standard Time (Mexico)" zone for the log
        /// dates. FindSystemTimeZoneById throws if the server has no zone with that id.
        /// </summary>
        private DateTime GetLocalDate()
        {
            DateTime now = DateTime.UtcNow;
            System.DateTime timenow = System.DateTime.Now.ToLocalTime();

            TimeZoneInfo indtimezone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)");
            DateTime CSTDateTime;
            CSTDateTime = new DateTime();
            CSTDateTime = TimeZoneInfo.ConvertTimeFromUtc(now, indtimezone);

            return CSTDateTime;
        }
    }
}
