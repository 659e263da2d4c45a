/*
 * Lets a user filter mass-loading process records, show them in a paged grid, and watch, cancel,
 * pause or start a single process from client script. Search, Clear and paging all go through
 * DataTable, which fills a ProcessingFilesFinder from the filter controls in DataCollection,
 * queries ProcessingFilesBLL and binds the rows newest first. The static web methods work on one
 * process id: they read its detail rows and change statuses through ProcessingFilesBLL. Start and
 * cancel also build a worker object for each detail row from its ProcessType text and register it
 * in the static ProcessFileControl, keyed by detail id, without replacing workers already there.
 * StartProcessingFile then passes every registered worker for that process to RunProcessFile.
 */
using System.Globalization;
using System.Web.Services;
using SupplyTrack.BLL;
using SupplyTrack.DataMassLoading;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Collections.Generic;
    using Brimelor.Shared;
    
    /// <summary>
    /// Search page. The protected control fields below are matched by ID to controls in the page
    /// markup, and the handlers read their values on each postback.
    /// </summary>
    public class Pag_SearchDataMassLoading : SupplyTrackPage
    {
        protected ScriptManager scriptManager;
        protected Label lblTitle;
        protected Button btnNew;
        protected Button btnClear;
        protected UpdatePanel udpFilter;
        protected Label lblProcessType;
        protected DropDownList ddlProcessType;
        protected Label lblCompany;
        protected DropDownList ddlCompanies;
        protected Label lblDataLengthKB;
        /// <summary>
        /// Parsed with Convert.ToInt64 in DataCollection. The upper bound in txtDataLengthTo is
        /// only read when this lower bound has text.
        /// </summary>
        protected TextBox txtDataLengthFrom;
        protected Label lblTo;
        protected TextBox txtDataLengthTo;
        protected Label lblUploaderUser;
        /// <summary>
        /// Its valueID of "0" means no user was chosen, and DataCollection then sends no user name
        /// filter.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtUploaderUser;
        protected Label lblStatus;
        protected CheckBox chkCompleted;
        protected CheckBox chkProcessing;
        protected Label lblModificationTime;
        /// <summary>
        /// When this text is blank the From date filter is dropped, even if the calendar still
        /// holds a date. When it has text, the calendar's SelectedDate is used, not this text.
        /// </summary>
        protected TextBox textboxFrom;
        protected AjaxControlToolkit.MaskedEditExtender mask;
        protected DrameTec.Calendar2.Calendar dtpModifTimeFrom;
        protected CustomValidator validator;
        protected Label Label1;
        protected TextBox textboxTo;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected DrameTec.Calendar2.Calendar dtpModifTimeTo;
        protected CustomValidator CustomValidator1;
        protected CheckBox chkPaused;
        protected CheckBox chkQueued;
        protected CheckBox chkNotStarted;
        protected CheckBox chkCancelled;
        protected Button btnSearch;
        protected UpdatePanel udpGrid;
        protected Label lblrecords;
        protected GridView grdProcessingFiles;
        protected SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;

        /// <summary>
        /// Page Load Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are loaded only on the first request. On postbacks view state keeps their
            // items and selections, and reloading them would reset the user's choices. The grid
            // stays empty and the count label hidden until the first search.
            if (!IsPostBack)
            {
                DataCompanies();
                DataProcessType();
                lblrecords.Visible = false;
            }
        }

        /// <summary>
        /// Data Table.
        /// </summary>
        private void DataTable()
        {
            // Shared by Search, Clear and paging. Each call rebuilds the filter from the controls'
            // current values, so a page change uses whatever is in the filters now, not what was
            // there at the last search.
            ProcessingFilesFinder processingFilesFinder = new ProcessingFilesFinder();
                       
            // Filters are copied in first. Culture is added after, so the query returns text in
            // the signed-in user's language.
            DataCollection(processingFilesFinder); 
            ProcessingFilesBLL block = new ProcessingFilesBLL(getLoginInfo());
            processingFilesFinder.Culture = getLoginInfo().Culture;
            // Sorted by LastModificationDateUTC descending, so the most recently changed process
            // comes first. ToList materialises the rows once, so the count and the grid use the
            // same list.
            IList<ProcessingFiles> list = block.SelectProcessingFiles(processingFilesFinder).OrderByDescending(a => a.LastModificationDateUTC).ToList();
            // The count covers every matching row, not only the rows on the current grid page,
            // because the whole list is bound and the GridView picks the page from PageIndex.
            lblrecords.Text = Convert.ToString(list.Count)+"record(s) found";
            lblrecords.Visible = true;
            grdProcessingFiles.DataSource = list;
            grdProcessingFiles.DataBind();
        }

        /// <summary>
        /// Data Companies.
        /// </summary>
        private void DataCompanies()
        {
            // Builds the company drop-down from every company the business layer returns.
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            var IListCompanies = entidadBLL.SelectAllCompanies();
            // Keyed by IdEntidad, so the selected value is the numeric id that DataCollection
            // parses. A repeated id would make Add throw ArgumentException.
            Dictionary<int, string> empresas = new Dictionary<int, string>();
            foreach (var empresa in IListCompanies)
            {
                // Display text joins number and name with a slash. For example, number 120 and
                // name North Plant show as "120/North Plant".
                empresas.Add(empresa.IdEntidad, empresa.NumeroEntidad + "/" + empresa.RazonSocial);
            }
            ddlCompanies.DataSource = empresas;
            ddlCompanies.DataBind();
        }

        /// <summary>
        /// Data Process Type.
        /// </summary>
        private void DataProcessType()
        {
            ProcessTypeBLL processTypeBLL = new ProcessTypeBLL(getLoginInfo());
           // Process types come back in the user's culture and are ordered by description for
           // display.
           ddlProcessType.DataSource = processTypeBLL.SelectProcessTypeLng(new ProcessParent
                                                {Culture = getLoginInfo().Culture}).OrderBy(c => c.ProcessParentDescription);
            ddlProcessType.DataBind();
        }

        /// <summary>
        /// Search - Click.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="args">EventArgs</param>
        public void Search_Click(object sender, EventArgs args)
        {
            // Any exception from the search is passed on to the caller, not shown on the page.
            try
            {
                DataTable();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Data Collection.
        /// </summary>
        /// <param name="obj">processingFilesFinder</param>
        private void DataCollection(ProcessingFilesFinder obj)
        {
            // A selected value of 0 or less leaves IdProcessParent at the finder's default, so no
            // process type filter is applied. Clear selects -1 for this reason. A non-numeric
            // value would throw FormatException.
            int idProcessType = Convert.ToInt32(ddlProcessType.SelectedValue);
            if (idProcessType > 0)
            {
                obj.IdProcessParent = idProcessType;
            }

            // The size range applies only when the lower bound is filled; an upper bound on its
            // own is ignored. For example, From "10" with an empty To sends the range 10 to
            // 2147483647.
            if (!String.IsNullOrEmpty(txtDataLengthFrom.Text))
            {
                // Text that is not a whole number throws FormatException, which escapes through
                // Search_Click.
                obj.DataLengthFrom = Convert.ToInt64(txtDataLengthFrom.Text);
                
                if (!String.IsNullOrEmpty(txtDataLengthTo.Text))
                {
                    
                    obj.DataLengthTo = Convert.ToInt64(txtDataLengthTo.Text);
                }
                else
                {
                    //int_max bytes value
                    obj.DataLengthTo =  2147483647 ;
                }
            }
            // Each status checkbox sets its own flag on the finder, whether it is checked or not.
            obj.IsCompleted = chkCompleted.Checked;
            obj.IsProcessing = chkProcessing.Checked;
            obj.IsPaused = chkPaused.Checked;
            chkQueued.Checked = chkQueued.Checked;
            obj.IsNotStarted = chkNotStarted.Checked;
            obj.IsCancelled = chkCancelled.Checked;

            // Same rule as the process type: a value of 0 or less means all companies.
            int intComp = Convert.ToInt32(ddlCompanies.SelectedValue); 
            if (intComp > 0)
            {
                obj.IdCompany = Convert.ToInt32(ddlCompanies.SelectedValue);
            } 

            // The autocomplete reports "0" when no user is picked, and null here leaves the user
            // name out of the filter.
            if (txtUploaderUser.valueID == "0")
            {
                obj.UserName = null;
            }
            else
            {
                obj.UserName = txtUploaderUser.valueID;
            }
            // Date bounds depend on whether the text box has non-whitespace text. A null bound
            // leaves that end of the modification time range open.
            if (!string.IsNullOrWhiteSpace(textboxFrom.Text))
            {
                obj.ModificationTimeFrom = dtpModifTimeFrom.SelectedDate;
            }
            else
            {
                obj.ModificationTimeFrom = null;
            }
            if (!string.IsNullOrWhiteSpace(textboxTo.Text))
            {
                obj.ModificationTimeTo = dtpModifTimeTo.SelectedDate;
            }
            else
            {
                obj.ModificationTimeTo = null;
            }
        }

        /// <summary>
        /// Btn New - On click
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="args">EventArgs</param>
        public void BtnNew_Onclick(object sender, EventArgs args)
        {
            // Opens the upload page so that a new mass-load process can be created.
            Response.Redirect("~/WEB/forms/Pag_DataMassLoading.aspx");
        }

        /// <summary>
        /// BtnClear - OnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void BtnClear_OnClick(object sender, EventArgs args)
        {
            // Resets every filter to its default and then searches again, so the grid matches the
            // cleared filters at once.
            textboxFrom.Text = string.Empty;
            textboxTo.Text = string.Empty;
            dtpModifTimeFrom.SelectedDate = DateTime.MinValue;
            dtpModifTimeTo.SelectedDate = DateTime.MinValue;
            // -1 is the value that DataCollection treats as no filter for both drop-downs.
            ddlProcessType.SelectedValue = Convert.ToString(-1);
            ddlCompanies.SelectedValue = Convert.ToString(-1);
            txtDataLengthFrom.Text = string.Empty;
            txtDataLengthTo.Text = string.Empty;
            txtUploaderUser.Text = string.Empty;
            // The default status set checks Processing, Paused, Queued and Not Started, and clears
            // Completed and Cancelled.
            chkCompleted.Checked = false;
            chkProcessing.Checked = true;
            chkPaused.Checked = true;
            chkQueued.Checked = true;
            chkNotStarted.Checked = true;
            chkCancelled.Checked = false;
            DataTable();
           
        }

        /// <summary>
        /// Process File
        /// </summary>
        /// <param name="idProcessingFile">idProcessingFile</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static JSONProcessFile ProcessingFile(int idProcessingFile)
        {

            // Page method called from client script to poll one process. EnableSession makes
            // session state available during the static call. It returns the status, the total, a
            // progress percentage, a localized status text and whether the caller may act on the
            // process.
            ProcessingFilesBLL proccesingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            ProcessingFiles processfileObj = proccesingFileBLL.Select(idProcessingFile);
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            JSONProcessFile jsonObj = new JSONProcessFile();
            jsonObj.status = processfileObj.ProcessStatusType;
            int ProcessedRecords = Convert.ToInt32(processfileObj.ProcessedRecords);
            int Totalrecords = Convert.ToInt32(processfileObj.TotalRecords);
            jsonObj.totalRecords = Totalrecords;
            // Integer division truncates. For example, 37 processed of 120 gives 3700 / 120 = 30.
            // A total of 0 returns 0 without dividing.
            jsonObj.percentage = Totalrecords > 0 ? (ProcessedRecords * 100) / Totalrecords : 0;

            // A second lookup, made only to get the status description in the caller's culture.
            // The status code above comes from the first lookup.
            jsonObj.statusCulture = proccesingFileBLL.GetProcessingFile(new ProcessingFilesFinder { Culture = getLoginInfo().Culture,IdProcessingFile = idProcessingFile, IdTableByProcessType = 0 }).ProcessStatusDescription;

            // canModifyed is true only when the caller holds the role code checked here and is
            // also the user who uploaded the file. Every other caller gets false.
            if (securityBLL.IsInRole("1556") &&
                    processfileObj.UploaderUser == getLoginInfo().Login)
            {
                jsonObj.canModifyed = true;
            }
            else
            {
                jsonObj.canModifyed = false;
            }
            return jsonObj;
        }

        /// <summary>
        /// Cancel Process File
        /// </summary>
        /// <param name="idProcessingFile">idProcessingFile</param>
        [WebMethod(EnableSession = true)]
        public static void CancelProcessingFile(int idProcessingFile)
        {
            // Objeto de la página para cancelar los procesos

            ProcessingFilesBLL proccesingFileBLL = new ProcessingFilesBLL(getLoginInfo());

            //trae la lista del detalle del proceso de la bd
            IList<ProcessingFilesDetails> processFileList = proccesingFileBLL.SelectProcessingFilesList(idProcessingFile);
            // se le agrega a la lista de procesos pendientes del sistema
            addProcessFileControl(idProcessingFile);
            // verifica si hay procesos
            if (processFileList.Count > 0)
            {
                //recorre la lista
                foreach (ProcessingFilesDetails item in processFileList)
                {
                    // valida si el estado del proceso diferente a completado
                    if (ProcessStatusTool.GetEnum(item.ProcessStatusType) != ProcessStatusType.Completed)
                    {
                        // Completed details are skipped by the check above. The workers for the
                        // process were already registered by addProcessFileControl before any
                        // status is changed here.
                        switch (ProcessStatusTool.GetEnum(item.ProcessStatusType))
                        {
                            //el proceso esta en pausa se cambia a cancelado
                            case ProcessStatusType.Paused:
                                // objeto del proceso para actualizar la bd
                                ProcessingFilesDetails processingFilesDetailsObj = new ProcessingFilesDetails();
                                // Only the id fields and the new status code are set, so the
                                // update carries just the detail to change. A paused detail gets
                                // two updates: the detail row, and the process-level record for
                                // idProcessingFile.
                                processingFilesDetailsObj.IdProcessingFilesDetails = item.IdProcessingFilesDetails;
                                processingFilesDetailsObj.IdProcessingFile = item.IdProcessingFile;
                                processingFilesDetailsObj.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Cancelled);

                                // This object carries the parent process id, so the cancel of a
                                // paused detail also marks the whole process as Cancelled.
                                ProcessingFiles objprocessingFilesBLL = new ProcessingFiles();
                                objprocessingFilesBLL.IdProcessingFile = idProcessingFile;
                                objprocessingFilesBLL.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Cancelled);


                                // se actualiza el estado del proceso
                                proccesingFileBLL.UpdateStatusProcessDetails(processingFilesDetailsObj);
                                // se actualiza el estado de los datos del proceso
                                proccesingFileBLL.UpdateStatusProcessBD(objprocessingFilesBLL);
                                break;

                            // si es diferente cambia el estado de cancelado
                            default:
                                // Every other unfinished state is set to Cancelled with the single
                                // enum-based update, and the process-level record is not touched.
                                proccesingFileBLL.UpdateStatusProcess(item.IdProcessingFilesDetails, ProcessStatusType.Cancelled);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paused Process File
        /// </summary>
        /// <param name="idProcessingFile">idProcessingFile</param>
        [WebMethod(EnableSession = true)]
        public static void PausedProcessingFile(int idProcessingFile)
        {


            // Pauses the process by pausing one detail only.
            ProcessingFilesBLL proccesingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            IList<ProcessingFilesDetails> processFileList = proccesingFileBLL.SelectProcessingFilesList(idProcessingFile);
            if (processFileList.Count > 0)
            {
                foreach (ProcessingFilesDetails item in processFileList)
                {

                    // Only the first detail that is neither Completed nor Cancelled is paused, and
                    // the break stops the loop. For example, details in states Completed,
                    // Processing and NotStarted leave only the second one Paused.
                    if (ProcessStatusTool.GetEnum(item.ProcessStatusType) != ProcessStatusType.Completed && ProcessStatusTool.GetEnum(item.ProcessStatusType) != ProcessStatusType.Cancelled)
                    {
                        proccesingFileBLL.UpdateStatusProcess(item.IdProcessingFilesDetails, ProcessStatusType.Paused);
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Start Process File
        /// </summary>
        /// <param name="idProcessingFile">idProcessingFile</param>
        [WebMethod(EnableSession = true)]
        public static void StartProcessingFile(int idProcessingFile)
        {
            // Set when any detail is Invoice or InvoiceDetail. It is passed to RunProcessFile for
            // the whole process.
            bool isInvoice = false;
            ProcessingFilesBLL proccesingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            // The process header provides the IdCompany given to every worker. Each worker's own
            // values come from its detail row.
            ProcessingFiles processfileObj = proccesingFileBLL.SelectProcessingFilesById(idProcessingFile);
            IList<ProcessingFilesDetails> processFileList = proccesingFileBLL.SelectProcessingFilesList(idProcessingFile);
            if (processFileList.Count > 0)
            {

                foreach (ProcessingFilesDetails item in processFileList)
                {
                    AbstractProcessFile processfile = null;
                    // Maps the detail's ProcessType text to its worker class.
                    // addProcessFileControl keeps its own, longer table, so a new type has to be
                    // added to both.
                    switch (item.ProcessType)
                    {
                        case "Actual_BOM":
                            processfile = new MaterialStructureActualProcessFile();
                            break;

                        case "InventoryAdjusments":
                            processfile = new InventoryAdjustmentProcessFile();
                            break;

                        case "ConsumptionOrders":
                            processfile = new ConsumptionsOrderProcessFile();
                            break;

                        case "MaterialVariances":
                            processfile = new MaterialVariancesProcessFile();
                            break;

                        case "PartsByProductionLine":
                            processfile = new PartsByProductionLineProcessFile();
                            break;

                        case "MaterialTargetQuantities":
                            processfile = new MaterialTargetQuantities();
                            break;
                        case "PartsGroup":
                            processfile = new PartsGroupProcessFile();
                            break;
                        case "MaterialGroup":
                            processfile = new MaterialGroupProcessFile();
                            break;
                        case "ConsumptionsByInvoice":
                            processfile = new ActualBOMByInvoiceProccesFile();
                            break;
                        case "PermisosXMaterial":
                            processfile = new PermisosXMaterialProcessFile();
                            break;

                        case "IdentificadoresXMaterial":
                            processfile = new IdentificadoresXMaterialProcessFile();
                            break;

                        case "Invoice":
                            processfile = new InvoiceProcessFile();
                            isInvoice = true;
                            break;
                        case "InvoiceDetail":
                            processfile = new InvoiceDetailsProcessFile();
                            isInvoice = true;
                            break;
                        case "UpdateMaterialDescriptionSpanish":
                            processfile = new UpdateMaterialDescriptionSpanishProcessFile();
                            break;
                        case "MaterialSubstitutes":
                            processfile = new MaterialSubstituteProcessFile();
                            break;
                        case "ConsumptionsByScrap":
                            processfile = new ConsumptionsByScrapProcessFile();
                            break;
                        case "PrepedimentoHeader":
                            processfile = new PrepedimentoHeaderProcessFile();
                            break;
                        case "Partidas":
                            processfile = new PartidasProcessFile();
                            break;
                        case "Entities":
                            processfile = new EntitiesProcessFile();
                            break;
                        case "Locations":
                            processfile = new LocationsProcessFile();
                            break;
                        case "InvoiceXImportExportForm":
                            processfile = new InvoiceXImportExportFormProcessFile();
                            break;
                        case "FacturaPedimentoA24":
                            processfile = new FacturaPedimentoA24ProcessFile();
                            break;
                        case "NumerosPedimento":
                            processfile = new NumeroPedimentoProcessFile();
                            break;
                        default:
                            break;
                    }

                    

                    #region Validacion de parametros en vacio
                    // Copies the detail's identity, hit count, progress and file, plus the
                    // caller's login context, onto the new worker.
                    processfile.IdProcess = item.IdProcessingFile;
                    processfile.Hits = item.Hits;
                    processfile.liLogin = getLoginInfo().Login;
                    processfile.liIdCompany = getLoginInfo().IdCompany;
                    processfile.liCulture = getLoginInfo().Culture;
                    processfile.liRights = getLoginInfo().Rights;
                    // The company comes from the process record, while liIdCompany above comes
                    // from the caller's login.
                    processfile.IdCompany = processfileObj.IdCompany;
                    processfile.IdTableByProcessType = item.IdTableByProcessType;
                    processfile.ProcessedRecords = item.ProcessedRecords;
                    processfile.ProcessingFile = item.ProcessingFile;
                    processfile.IdProcessDetail = item.IdProcessingFilesDetails;
                    #endregion
                    // The registry is keyed by detail id. If a worker is already registered (for
                    // example by an earlier cancel or start), it is kept, and the object just
                    // built here is discarded.
                    if (ProcessFileControl.Get(item.IdProcessingFilesDetails) == null) ProcessFileControl.Add(processfile);
                }
            }
            // Collects every registered worker for this process, including ones added by earlier
            // calls, and runs them with the current HttpContext.
            IList<AbstractProcessFile> processFileAll = ProcessFileControl.GetProcess(idProcessingFile);
            proccesingFileBLL.RunProcessFile(processFileAll, HttpContext.Current, idProcessingFile, isInvoice);
        }
        /// <summary>
        /// Grd Processing File - Page Index Changing.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">GridViewPageEventArgs</param>
        protected void grdProcessingFiles_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, because DataTable binds the full
            // list and the grid shows the page PageIndex selects.
            grdProcessingFiles.PageIndex = e.NewPageIndex;
            DataTable();
        }
        /// <summary>
        /// Add to ProcessFileControl.
        /// </summary>
        /// <param name="IdProcessingFile">IdProcessingFile.</param>
        private static void addProcessFileControl(int IdProcessingFile)
        {
            // Registers a worker for each detail of the process in ProcessFileControl, as
            // StartProcessingFile does. Here only identity, hit count, company, table id, login,
            // progress and file are set; culture, rights and liIdCompany are left unset.
            ProcessingFilesBLL proccesingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            ProcessingFiles processfileObj = proccesingFileBLL.SelectProcessingFilesById(IdProcessingFile);
            IList<ProcessingFilesDetails> processFileList = proccesingFileBLL.SelectProcessingFilesList(IdProcessingFile);
            if (processFileList.Count > 0)
            {

                foreach (ProcessingFilesDetails item in processFileList)
                {
                    AbstractProcessFile processfile = null;
                    // Type table for registration only. It lists types that StartProcessingFile's
                    // table lacks, such as Materials, Order and the TransferProof types.
                    switch (item.ProcessType)
                    {
                        case "Actual_BOM":
                            processfile = new MaterialStructureActualProcessFile();
                            break;

                        case "InventoryAdjusments":
                            processfile = new InventoryAdjustmentProcessFile();
                            break;

                        case "ConsumptionOrders":
                            processfile = new ConsumptionsOrderProcessFile();
                            break;

                        case "MaterialVariances":
                            processfile = new MaterialVariancesProcessFile();
                            break;

                        case "PartsByProductionLine":
                            processfile = new PartsByProductionLineProcessFile();
                            break;

                        case "MaterialTargetQuantities":
                            processfile = new MaterialTargetQuantities();
                            break;

                        case "PartsGroup":
                            processfile = new PartsGroupProcessFile();
                            break;

                        case "MaterialGroup":
                            processfile = new MaterialGroupProcessFile();
                            break;

                        case "ConsumptionsByInvoice":
                            processfile = new ActualBOMByInvoiceProccesFile();
                            break;

                        case "PermisosXMaterial":
                            processfile = new PermisosXMaterialProcessFile();
                            break;

                        case "IdentificadoresXMaterial":
                            processfile = new IdentificadoresXMaterialProcessFile();
                            break;

                        case "RelInvoicesToPedimento":
                            processfile = new RelInvoiceToPedimento();
                            break;
                        case "EntryNumbers":
                            processfile = new EntryNumberProcessFile();
                            break;
                   
                        case "Invoice":
                            processfile = new InvoiceProcessFile();
                            break;
                        case "InvoiceDetail":
                            processfile = new InvoiceDetailsProcessFile();
                            break;
                        case "UpdateMaterialDescriptionSpanish":
                            processfile = new UpdateMaterialDescriptionSpanishProcessFile();
                            break;
                        case "MaterialSubstitute":
                            processfile = new MaterialSubstituteProcessFile();
                            break;
                        case "Standard_BOM":
                            processfile = new StandardBOMProcessFile();
                            break;
                        case "Materials":
                            processfile = new MaterialProcessFile();
                            break;
                        case "MaterialsXSupplierCustomer":
                            processfile = new MaterialsSupplierCutomerProcessFile();
                            break;
                        case "Order":
                            processfile = new OrderProcessFile();
                            break;
                        case "OrderDetail":
                            processfile = new OrderDetailProcessFile();
                            break;
                        case "InventarioFisico":
                            processfile = new InventarioFisicoProcessFile();
                            break;
                        case "ConsumptionsByScrap":
                            processfile = new ConsumptionsByScrapProcessFile();
                            break;
                        case "UnitsOfMeasure":
                            processfile = new UnitsOfMeasureProcessFile();
                            break;
                        case "UOMConversions":
                            processfile = new UOMConversionsProcessFile();
                            break;
                        case "PrepedimentoHeader":
                            processfile = new PrepedimentoHeaderProcessFile();
                            break;
                        case "TransferProof":
                            processfile = new TransferProofProcessFile();
                            break;
                        case "TransferProofDetail":
                            processfile = new TransferProofDetailProcessFile();
                            break;
                        case "Partidas":
                            processfile = new PartidasProcessFile();
                            break;
                        case "TransferProofSettling":
                            processfile = new TransferProofSettlingProcessFile();
                            break;
                        case "Entities":
                            processfile = new EntitiesProcessFile();
                            break;
                        case "Locations":
                            processfile = new LocationsProcessFile();
                            break;
                        case "InvoiceXImportExportForm":
                            processfile = new InvoiceXImportExportFormProcessFile();
                            break;
                        case "FacturaPedimentoA24":
                            processfile = new FacturaPedimentoA24ProcessFile();
                            break;
                        case "NumerosPedimento":
                            processfile = new NumeroPedimentoProcessFile();
                            break;
                        default:
                            break;
                    }

                    #region Validacion de parametros en vacio
                    processfile.IdProcess = item.IdProcessingFile;
                    processfile.Hits = item.Hits;
                    processfile.IdCompany = processfileObj.IdCompany;
                    processfile.IdTableByProcessType = item.IdTableByProcessType;
                    processfile.liLogin = getLoginInfo().Login;
                    processfile.ProcessedRecords = item.ProcessedRecords;
                    processfile.ProcessingFile = item.ProcessingFile;
                    processfile.IdProcessDetail = item.IdProcessingFilesDetails;
                    #endregion
                    // Same rule as in StartProcessingFile: a detail id already in the registry
                    // keeps its existing worker.
                    if (ProcessFileControl.Get(item.IdProcessingFilesDetails) == null) ProcessFileControl.Add(processfile);

                }
            }
        }
    }
}
