/*
 * A logged-in user picks a process type, sees the tables that belong to it, downloads each table's
 * layout file and uploads one CSV per table. Each upload is registered through a stored procedure
 * and then bulk inserted into a per-layout target. The query string decides the path on first
 * load: an IdProcessingFile makes RefreshPage show that file's header, buttons and grids, and
 * without one a blank form is filled for the current company and user. IdTableXProcessType lives
 * in ViewState so the selected table survives postbacks. A successful upload redirects back with
 * the new id, so the next load takes the existing-file path. Static web methods let client script
 * poll progress and set a file to cancelled or paused.
 */
namespace SupplyTrack.WEB.Forms
{
    using ApplicationBlocks.Data;
    using Objects;
    using SupplyTrack.WEB.UserControls;
    using System;
    using System.Data;
    using System.IO;
    using System.Data.SqlClient;
    using System.Resources;
    using System.Configuration;
    using System.Reflection;
    using Tools;
    using System.Web;
    using System.Web.Services;
    using System.Collections.Generic;
    using Ionic.Zip;
    using System.Web.UI;
    using System.Linq;
    using System.Web.UI.WebControls;
    using BLL;
    using Enums;

    public partial class Pag_DataMassLoading : SupplyTrackPage
    {

        /// <summary>
        /// Rebuilt at the start of every Page_Load, postbacks included, from the resource set named
        /// by the AppStrings application setting in the executing assembly. The messages this page
        /// shows come from Resources.SupplyTrack instead.
        /// </summary>
        protected ResourceManager LocRM;

        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNuevo;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpProcessingFile;
        protected global::System.Web.UI.WebControls.Label lblProcessType;
        protected global::System.Web.UI.WebControls.DropDownList ddlProcessType;
        protected global::System.Web.UI.WebControls.Label lblCompany;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.WebControls.Label lblUploaderUser;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.Label lblProgress;
        /// <summary>
        /// RefreshPage copies the current processing file id into this control. btnDelete_onClick
        /// later reads it back, so it is the id that survives a postback even though
        /// idProcessingFile does not.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackProgressFileProcessing stcProgressBar;
        protected global::System.Web.UI.WebControls.Label lblModificationTime;
        protected global::System.Web.UI.WebControls.Label lblModification;
        /// <summary>
        /// Enabled only for Paused or Pending files in RefreshPage, and disabled in every other
        /// path shown here, including the new-file form in Page_Load.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnSart;
        protected global::System.Web.UI.WebControls.Button btnPause;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.UpdatePanel udpFilter;
        /// <summary>
        /// RowCommand reads the IdTableByProcessType, ProcessType and LayoutFile data keys by name
        /// and finds a FileUpload with ID fUpload in each row, so the grid's DataKeyNames and row
        /// template must keep those names. DataGridTablesNames rebinds it, which rebuilds both Rows
        /// and DataKeys.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView grdTablesByProcess;
        /// <summary>
        /// RefreshPage stores the details' IdProcessType here, not the table id that
        /// IdTableXProcessType carries.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnIdTableByProcessFile;
        protected global::System.Web.UI.UpdatePanel udpRefresh;
        protected global::System.Web.UI.WebControls.Label lblLogRefreshed;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivSearchRefresh;
        protected global::System.Web.UI.WebControls.Label lblSearch;
        protected global::System.Web.UI.WebControls.TextBox txbSearch;
        protected global::System.Web.UI.WebControls.ImageButton btnSearchTables;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
        protected global::System.Web.UI.UpdatePanel UpdatePanelGrdDataMassLoading;
        protected global::System.Web.UI.WebControls.GridView grdDataMassLoading;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;

        /// <summary>
        /// A plain auto-property with no ViewState backing, so it is 0 at the start of every
        /// request. It holds a value only after Page_Load, RefreshPage, RowCommand or
        /// btnDelete_onClick assigns it in that same request. Across postbacks the id has to come
        /// from the query string or from stcProgressBar.
        /// </summary>
        public int idProcessingFile { get; set; }

        /// <summary>
        /// The id of the table selected within the process type, kept as a string in ViewState so
        /// it outlives the postback that set it. It is filled from the query string on first load,
        /// from the grid's data key on a row command, and from the file details in RefreshPage.
        /// RefreshPage passes it to int.Parse, so it must always hold an integer string; a
        /// non-numeric query string value would throw there.
        /// </summary>
        public string IdTableXProcessType
        {
            get
            {
                // An unset entry reads as "0", which RefreshPage then parses as table id 0. The
                // cast to string relies on the setter being the only writer of this key.
                return ViewState["idTableXProcessType"] != null ? (string)ViewState["idTableXProcessType"] : "0";
            }
            set
            {
                ViewState["idTableXProcessType"] = value;
            }
        }

        /// <summary>
        /// On first load it binds the process-type list and then takes one of two paths. An
        /// IdProcessingFile in the query string locks the dropdown and delegates everything to
        /// RefreshPage. Otherwise it shows the current company and user with all run buttons off,
        /// and it optionally preselects a process type from IdProcessingType. Postbacks skip all of
        /// this and rely on ViewState plus the event handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the IsPostBack test, so every request, including each grid command and
            // button click, constructs a new manager.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                // Read before RefreshPage runs, because RefreshPage uses the ViewState value to
                // choose which table's details to load.
                if (Request.QueryString["idTableXProcessType"] != null)
                    IdTableXProcessType = Request.QueryString["idTableXProcessType"];
                // Must run before any SelectedValue assignment below or in RefreshPage, because
                // selecting a value in a data-bound DropDownList requires that the item already
                // exists in the bound list.
                DataProcessType();
                if (Request.QueryString["IdProcessingFile"] != null)
                {
                    // Convert.ToInt32 throws FormatException for a non-numeric value such as
                    // "abc", so a hand-edited link ends the request before anything is shown.
                    idProcessingFile = Convert.ToInt32(Request.QueryString["IdProcessingFile"]);
                    // An existing file belongs to one process parent, so the user cannot switch
                    // types while viewing it. RefreshPage disables the dropdown again, but only
                    // when details are found; this line covers the case where they are not.
                    ddlProcessType.Enabled = false;
                    RefreshPage(idProcessingFile);
                }
                else
                {
                    // For a new upload the header shows the logged-in company and user. Each
                    // lookup keeps only the first match, and the next lines read its fields
                    // directly. The precondition is that both the company id and the login resolve
                    // to a record.
                    EntidadBLL entidad = new EntidadBLL(getLoginInfo());
                    UserBLL usuario = new UserBLL(getLoginInfo());
                    Entidad entidadObject = entidad.SelectentityById(new EntidadFinder() { IdEntidad = getLoginInfo().IdCompany }).FirstOrDefault();
                    User userObject = usuario.SelectByLogin(new UserFinder() { Login = getLoginInfo().Login }).FirstOrDefault();
                    // The label shows the entity number and the company name joined by a slash.
                    // For example, number "10" and name "Sample Co" give "10/Sample Co".
                    lblCompanyName.Text = entidadObject.NumeroEntidad + "/" + entidadObject.RazonSocial;
                    lblUserName.Text = userObject.Name;
                    // No processing file exists yet, so there is nothing to start, pause or cancel
                    // until an upload creates one and the redirect reloads the page.
                    btnCancel.Enabled = false;
                    btnSart.Enabled = false;
                    btnPause.Enabled = false;

                    // Lets a link open the page on a fixed process type. The dropdown is set and
                    // locked, then the table grid is bound so the user can upload straight away.
                    if (Request.QueryString["IdProcessingType"] != null)
                    {
                        ddlProcessType.SelectedValue = Request.QueryString["IdProcessingType"];
                        ddlProcessType.Enabled = false;
                        // This object only carries filter values for DataGridTablesNames. It has
                        // no processing file id and no status, so the status test there passes as
                        // long as the unset status differs from the Completed and Canceled codes.
                        // In that case every row is marked appendable for the current user.
                        var processingFile = new ProcessingFiles()
                        {
                            IdCompany = getLoginInfo().IdCompany,
                            Culture = getLoginInfo().Culture,
                            UploaderUser = getLoginInfo().Login,
                            IdProcessType = Convert.ToInt32(ddlProcessType.SelectedValue)
                        };
                        DataGridTablesNames(processingFile);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Fills the dropdown with the process types for the user's culture. OrderBy sorts
        /// ascending by ProcessParentDescription, so the list is alphabetical whatever order the
        /// BLL returns.
        /// </summary>
        private void DataProcessType()
        {
            var processType = new ProcessTypeBLL(getLoginInfo());
            ddlProcessType.DataSource = processType.SelectProcessTypeLng(new ProcessParent() { Culture = getLoginInfo().Culture }).OrderBy(c => c.ProcessParentDescription);
            ddlProcessType.DataBind();
        }

        /// <summary>
        /// Loads the tables for a process parent, and optionally for one processing file, filtered
        /// by company, culture and uploader. It marks every row appendable when the file belongs to
        /// the current login and is neither Completed nor Canceled, then binds the grid. For
        /// example, a Paused file uploaded by the viewer makes every row appendable, while a
        /// Completed one leaves the flags as the BLL returned them. Callers pass either a freshly
        /// built filter object (new file) or the stored file header (RefreshPage).
        /// </summary>
        private void DataGridTablesNames(ProcessingFiles processingFile)
        {
            var processingFiles = new ProcessingFilesBLL(getLoginInfo());
            IList<ProcessingFiles> list = processingFiles.SelectTablesByIdProcessType(new ProcessingFilesFinder()
            {
                IdCompany = processingFile.IdCompany,
                Culture = processingFile.Culture,
                UploaderUser = processingFile.UploaderUser,
                IdProcessParent = processingFile.IdProcessParent,
                IdProcessingFile = processingFile.IdProcessingFile
            });
            // Both conditions use the object passed in, not the database. A stored header
            // therefore brings its real owner and status, and a filter object brings the current
            // login and no status.
            if (processingFile.UploaderUser == getLoginInfo().Login && (processingFile.ProcessStatusType != ProcessStatusTool.GetCode(ProcessStatusType.Completed) && processingFile.ProcessStatusType != ProcessStatusTool.GetCode(ProcessStatusType.Canceled)))
            {
                // The flag is only ever raised here, never lowered. Rows the BLL already returned
                // as appendable stay that way when the condition fails.
                foreach (var item in list)
                {
                    item.CanAppendData = true;
                }
            }
            // Binding replaces the rows and DataKeys that RowCommand indexes by the command
            // argument, so a row index from before this call may point at a different table
            // afterwards.
            grdTablesByProcess.DataSource = list;
            grdTablesByProcess.DataBind();
        }

        /// <summary>
        /// Loads the file header and the details of the selected table. When details exist, it
        /// fills the header labels, sets the start/pause/cancel buttons from the status, binds both
        /// grids and then applies the owner and role overrides. When no details are found, nothing
        /// on the page changes, so labels, buttons and grids keep their earlier state. It is
        /// reached from Page_Load, from a grid row selection and from btnDelete_onClick, each time
        /// with an id greater than zero except in Page_Load.
        /// </summary>
        private void RefreshPage(int IdPorcessingFile)
        {
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            ProcessingFilesBLL processingFilesBll = new ProcessingFilesBLL(getLoginInfo());
            // The header is looked up by id and the viewer's culture. Its UploaderUser, status,
            // company, modification date and process parent feed the controls set below.
            ProcessingFiles processingFile = processingFilesBll.GetProcessingFile(new ProcessingFilesFinder()
            {
                IdProcessingFile = IdPorcessingFile,
                Culture = getLoginInfo().Culture
            });

            // The details are keyed by both the file id and the table id in ViewState. With the
            // default "0", the lookup uses table id 0.
            ProcessingFilesDetails processingFilesDetails = processingFilesBll.GetProcessingFileDetails(new ProcessingFilesFinder()
            {
                IdProcessingFile = IdPorcessingFile,
                IdTableByProcessType = int.Parse(IdTableXProcessType)
            });

            // Everything below, including the permission checks at the end, runs only when details
            // are found.
            if (processingFilesDetails != null)
            {
                // The details decide the current table. Later postbacks and the redirect after an
                // upload then use the table these details belong to rather than the one requested.
                IdTableXProcessType = processingFilesDetails.IdTableByProcessType.ToString();
                hdnIdTableByProcessFile.Value = processingFilesDetails.IdProcessType.ToString();

                UserBLL usuario = new UserBLL(getLoginInfo());
                // This shows the uploader's name, not the viewer's, so opening someone else's file
                // shows their name. Only the first user found for that login is used, and its Name
                // is read directly.
                User userObject = usuario.SelectByLogin(new UserFinder() { Login = processingFile.UploaderUser }).FirstOrDefault();

                // The stored process parent must be one of the values DataProcessType bound, since
                // selecting a missing value throws.
                ddlProcessType.SelectedValue = processingFile.IdProcessParent.ToString();
                lblCompanyName.Text = processingFile.Company;
                lblUserName.Text = userObject.Name;
                // DateTime.ToLocalTime converts to the web server's time zone, not the browser's,
                // and treats an Unspecified kind as UTC. ToString then formats with the request
                // thread's culture.
                lblModification.Text = processingFile.LastModificationDateUTC.ToLocalTime().ToString();
                ddlProcessType.Enabled = false;

                // The header was read with the viewer's culture already. Setting it again makes
                // sure the table lookup in DataGridTablesNames uses the viewer's language.
                processingFile.Culture = getLoginInfo().Culture;

                // The status chooses the button set. Processing allows pause and cancel, while
                // Paused and Pending allow start and cancel. For example, a Paused file shows
                // Start and Cancel enabled and Pause disabled.
                if (processingFile.ProcessStatusType == ProcessStatusTool.GetCode(ProcessStatusType.Processing))
                {
                    btnCancel.Enabled = true;
                    btnSart.Enabled = false;
                    btnPause.Enabled = true;
                }
                else if (processingFile.ProcessStatusType == ProcessStatusTool.GetCode(ProcessStatusType.Paused))
                {
                    btnCancel.Enabled = true;
                    btnSart.Enabled = true;
                    btnPause.Enabled = false;
                }
                else if (processingFile.ProcessStatusType == ProcessStatusTool.GetCode(ProcessStatusType.Pending))
                {
                    btnCancel.Enabled = true;
                    btnSart.Enabled = true;
                    btnPause.Enabled = false;
                }
                else if (processingFile.TotalRecords == 0 || !securityBLL.IsInRole("1556") || processingFile.ProcessStatusType == ProcessStatusTool.GetCode(ProcessStatusType.Completed) || processingFile.ProcessStatusType == ProcessStatusTool.GetCode(ProcessStatusType.Canceled))
                {
                    btnCancel.Enabled = false;
                    btnSart.Enabled = false;
                    btnPause.Enabled = false;
                }
                // The progress control receives the id here, and btnDelete_onClick reads the same
                // id back on a later postback.
                stcProgressBar.IdProcessingFile = IdPorcessingFile;
                idProcessingFile = IdPorcessingFile;

                // The stored header is passed, so the append flags depend on the file's real
                // uploader and status, not on the viewer's.
                DataGridTablesNames(processingFile);

                // Called after the table grid is bound, with the id just stored in
                // idProcessingFile.
                dataMassLoadingTable(idProcessingFile);

                // Runs after the status chain and therefore wins over it. For example, a
                // Processing file uploaded by another user had Pause and Cancel enabled above, and
                // this block turns them off along with Delete. Only the uploader who also holds
                // the "1556" role keeps any of these buttons.
                if (!securityBLL.IsInRole("1556") || processingFile.UploaderUser != getLoginInfo().Login)
                {
                    btnCancel.Enabled = false;
                    btnSart.Enabled = false;
                    btnPause.Enabled = false;
                    btnDelete.Enabled = false;
                }
                else
                {
                    // Delete is enabled only in this branch: the viewer is the uploader and holds
                    // the role.
                    btnDelete.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebinds the table grid for the newly selected process parent. It uses the current user
        /// as uploader and no processing file id, so the grid shows the tables ready for a new
        /// upload. The dropdown value is converted with Convert.ToInt32, so it must be numeric.
        /// </summary>
        protected void ddlProcessType_ItemSelected(object sender, EventArgs e)
        {
            var processingFile = new ProcessingFiles()
            {
                IdCompany = getLoginInfo().IdCompany,
                Culture = getLoginInfo().Culture,
                UploaderUser = getLoginInfo().Login,
                IdProcessParent = Convert.ToInt32(ddlProcessType.SelectedValue)
            };
            DataGridTablesNames(processingFile);
        }

        /// <summary>
        /// Every command carries the grid row index as its argument. The index is used both into
        /// DataKeys and into Rows, so it refers to the rows as currently bound. A command name with
        /// no matching case, including "InventarioFisico", does nothing.
        /// </summary>
        protected void grdTablesByProcess_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "SelectProcessingFiles":
                    // The argument is parsed after trimming, so " 2 " selects row index 2; a
                    // non-numeric argument throws FormatException.
                    int IdSelect = int.Parse(e.CommandArgument.ToString().Trim());
                    int IdProcessingFileSelect;
                    // The processing file id comes only from the query string. Without it the
                    // value is 0 and selecting a row just records the table choice.
                    if (Request.QueryString["IdProcessingFile"] != null)
                        IdProcessingFileSelect = Convert.ToInt32(Request.QueryString["IdProcessingFile"]);
                    else
                    {
                        IdProcessingFileSelect = 0;
                    }
                    // The data key must hold a boxed int, since the direct cast throws
                    // InvalidCastException for any other type.
                    int IdTableByProcessTypeSelect = (int)grdTablesByProcess.DataKeys[IdSelect].Values["IdTableByProcessType"];
                    // Saved before anything reloads so RefreshPage below fetches the details of
                    // the row the user clicked.
                    IdTableXProcessType = IdTableByProcessTypeSelect.ToString();
                    
                    // With no existing file only the ViewState value changes and the page is not
                    // reloaded.
                    if (IdProcessingFileSelect > 0)
                    {
                        idProcessingFile = IdProcessingFileSelect;
                        btnDelete.Visible = true;
                        dataMassLoadingTable(IdProcessingFileSelect);
                        // The record grid is loaded first, and RefreshPage then loads it again and
                        // rebinds the table grid with the new table's details.
                        RefreshPage(IdProcessingFileSelect);
                    }
                    break;
                // Validates the uploaded file, decides whether data may be added, saves the file
                // to a temp folder and picks the target procedure and column list from the row's
                // ProcessType. It then reads the CSV, registers the upload through a stored
                // procedure that returns the processing file id, stamps that id on every row and
                // bulk inserts the rows. The temp file is always removed afterwards, and a numeric
                // id redirects the browser to the page for that file.
                case "saveFile":
                    int IdFile = int.Parse(e.CommandArgument.ToString().Trim());
                    int IdProcessingFile;
                    // Id 0 stands for a brand-new processing file throughout this branch: it
                    // always allows adding data and is sent as @IdProcessingFile.
                    if (Request.QueryString["IdProcessingFile"] == null)
                    {
                        IdProcessingFile = 0;
                    }
                    else
                    {
                        IdProcessingFile = Convert.ToInt32(Request.QueryString["IdProcessingFile"]);
                    }

                    int idIdTableByProcessType = (int)grdTablesByProcess.DataKeys[IdFile].Values["IdTableByProcessType"];
                    // Stored before any early exit so the table choice is kept even when the
                    // upload is rejected.
                    IdTableXProcessType = idIdTableByProcessType.ToString();

                    // FileUpload.HasFile is false when no file was chosen and also when the posted
                    // file has zero length, so an empty file gets the NoFiles message.
                    var postedFile = (FileUpload)grdTablesByProcess.Rows[IdFile].FindControl("fUpload");
                    if (postedFile.HasFile)
                    {
                        // Despite its name, this variable holds the extension. The comparison
                        // below is case-sensitive, so "data.CSV" yields ".CSV" and is rejected
                        // with the ErrorFile message.
                        var filename = Path.GetExtension(postedFile.PostedFile.FileName);
                        // The client's file name is appended to the temp folder path and then
                        // reduced to its last segment. For example, a browser that sends
                        // "C:\docs\data.csv" ends up with "~/TmpDataMassLoading/data.csv" mapped
                        // to disk.
                        var origen = Server.MapPath("~/TmpDataMassLoading/") + postedFile.PostedFile.FileName;
                        var namefile = Path.GetFileName(origen);
                        var pathToCheck = Server.MapPath("~/TmpDataMassLoading/") + namefile;

                        if (postedFile.HasFile && filename == ".csv")
                        {
                            var idProcessing = string.Empty;
                            bool AppendData = false;
                            ProcessingFilesBLL oProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());
                            // For a new upload this is called with id 0. The result matters below
                            // only when the id is not 0.
                            var processingFiles = oProcessingFilesBLL.SelectProcessingFilesById(IdProcessingFile);

                            // && binds tighter than ||, so the test reads (record found and
                            // Pending or Paused) or id is 0. For example, id 0 passes whatever the
                            // lookup returned, a Paused file 7 passes, and a Completed file 7
                            // fails with AppendDataError.
                            if (processingFiles != null && (ProcessStatusTool.GetEnum(processingFiles.ProcessStatusType) == ProcessStatusType.Pending || ProcessStatusTool.GetEnum(processingFiles.ProcessStatusType) == ProcessStatusType.Paused) || IdProcessingFile == 0)
                            {
                                AppendData = true;
                            }

                            if (AppendData)
                            {
                                // The CSV reader below works from a path, not from the stream, so
                                // the file is written to disk first and removed again in the
                                // finally block.
                                postedFile.SaveAs(pathToCheck);
                                var sqlCommand = string.Empty;
                                // Every upload, new or appended, is registered with the Pending
                                // status, which RefreshPage maps to Start and Cancel enabled.
                                var processStatus = ProcessStatusTool.GetCode(ProcessStatusType.Pending);
                                var idTableByProcessType = (int)grdTablesByProcess.DataKeys[IdFile].Values["IdTableByProcessType"];
                                // This data key drives the switch below, so it must hold one of
                                // the case strings exactly or the default layout is used.
                                var processType = (string)grdTablesByProcess.DataKeys[IdFile].Values["ProcessType"];
                                // The full uploaded content is kept in memory and sent as the
                                // varbinary @ProcessingFile parameter, separately from the rows
                                // parsed from disk.
                                var bytesfile = postedFile.FileBytes;

                                // An ordered list of column name and type name pairs. The same
                                // list goes to the CSV reader and to the bulk insert, so both work
                                // from one column definition per layout.
                                List<Tuple<string, string>> records_bulk = new List<Tuple<string, string>>();

                                // Registration procedure. It runs before the bulk insert, and its
                                // first result row supplies the processing file id.
                                var sp = "ST_InsertDataMassLoading_ProcessingFiles";
                                DataSet ds = null;
                                // The case labels are matched with C#'s ordinal, case-sensitive
                                // string comparison, so "actual_bom" would not match "Actual_BOM".
                                // Each case sets the target in sqlCommand and appends its columns
                                // in a fixed order.
                                switch (processType)
                                {
                                    // Type names are plain strings in mixed case, such as
                                    // "VARCHAR", "decimal", "CHAR", "datetime" and "int". The bulk
                                    // helpers receive exactly this spelling.
                                    case "Actual_BOM":
                                        sqlCommand = "ST_DataMassLoading_ActualBOM";
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("DestinationCountry", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Silicon", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialProcessed", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IsValidTariffAssignment", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IsValidAlternativeMaterial", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("GroupItemReference", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("QuantityItemsForBox", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("AmountItemsForBox", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("SalesOrderNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Item", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("REV", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UOM", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TypeUOM", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("StartDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Subassembly", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FlexField", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Scrap", "decimal"));
                                        break;
                                    // The label is spelled "InventoryAdjusments" and must equal
                                    // the ProcessType data key character for character, while the
                                    // procedure name spells it differently.
                                    case "InventoryAdjusments":
                                        sqlCommand = "ST_DataMassLoading_InventoryAdjustment";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("PUM", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AUM", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ConversionFactor", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("ConversionSupplier", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Reference", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Explanation", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Class", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ModifiedDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AdjustmentType", "VARCHAR"));
                                        break;
                                    // This layout types OrderDate as datetime, whereas Actual_BOM
                                    // declares its StartDate as VARCHAR. The type chosen for a
                                    // date column varies from layout to layout.
                                    case "ConsumptionOrders":
                                        sqlCommand = "ST_DataMassLoading_ConsumptionOrders";
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("OrderDate", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("CertificateOfOrigin", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("WorkOrderNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesOrderNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ModelUnitOfMeasure", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PartUnitOfMeasure", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Incorporated", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Scrap", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Wastage", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Variance", "decimal"));
                                        break;
                                    case "MaterialVariances":
                                        sqlCommand = "ST_DataMassLoading_MaterialVariances";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AmountOld", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("AmountNew", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("DateVariation", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("ModificationType", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("WorkOrder", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UnitOfMeasurement", "VARCHAR"));
                                        break;
                                    // A two-column layout: PartNumber and ProductionLine, both
                                    // VARCHAR.
                                    case "PartsByProductionLine":
                                        sqlCommand = "ST_DataMassLoading_PartsByProductionLines";
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ProductionLine", "VARCHAR"));
                                        break;
                                    case "MaterialTargetQuantities":
                                        sqlCommand = "ST_DataMassLoading_MaterialTargetQuantities";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Amount", "decimal"));
                                        break;
                                    case "PartsGroup":
                                        sqlCommand = "ST_DataMassLoading_PartsGroup";
                                        records_bulk.Add(new Tuple<string, string>("GroupName", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Revision", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        break;
                                    // The Culture column here comes from the file's own data,
                                    // separately from the user's culture sent to the registration
                                    // procedure.
                                    case "MaterialGroup":
                                        sqlCommand = "ST_DataMassLoading_MaterialGroup";
                                        records_bulk.Add(new Tuple<string, string>("GroupName", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Description", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Culture", "VARCHAR"));
                                        break;
                                    case "ConsumptionsByInvoice":
                                        sqlCommand = "ST_DataMassLoading_ActualBOMConsumptionByInvoice";
                                        records_bulk.Add(new Tuple<string, string>("InvoiceNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("InvoiceDate", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("DestinationCountry", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Silicon", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialProcessed", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IsValidTariffAssignment", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IsValidAlternativeMaterial", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesInvoiceItem", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesOrderNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesOrderItem", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UOM", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ScrapQty", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("RevisionDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("StartDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("EndDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Identifier", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FlexField", "VARCHAR"));
                                        break;
                                    // This layout and IdentificadoresXMaterial below share the
                                    // shape of material number, key, Deleted flag and Empresa,
                                    // with different key column names.
                                    case "PermisosXMaterial":
                                        sqlCommand = "ST_DataMassLoading_PermisosXMaterial";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AllowPermisosKey", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Empresa", "VARCHAR"));
                                        break;
                                    case "IdentificadoresXMaterial":
                                        sqlCommand = "ST_DataMassLoading_IdentificadoresXMaterial";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AlowIDKey", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Empresa", "VARCHAR"));
                                        break;
                                    // One of the few layouts that types a column as "int" (Item)
                                    // rather than decimal or VARCHAR.
                                    case "RelInvoicesToPedimento":
                                        sqlCommand = "ST_DataMassLoading_RelInvoicesToPedimento";
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaPedimento", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("FechaTransferenciaM3FTP", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Invoice", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PorcPed", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Aduana", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Item", "int"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroParte", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMCPedimento", "decimal"));
                                        break;
                                    case "EntryNumbers":
                                        sqlCommand = "ST_DataMassLoading_EntryNumbers";
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaPedimento", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Empresa", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClaveDoc", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClaveEstructura", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ComplementoEstructura", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TIPOCAMBIO", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("PRECIOPAGADOValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("PRECIOPAGADOCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALVALORESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALVALORESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALINCREMENTABLESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALINCREMENTABLESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDECREMENTABLESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDECREMENTABLESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("COMPENSACIONESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("COMPENSACIONESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALCONTRIBUCIONESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALCONTRIBUCIONESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PAIS", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TIPOCAMBIOBASE", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTAVALORESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTAVALORESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTAINCREMENTABLESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTAINCREMENTABLESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTAINCREMENTABLESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTAINCREMENTABLESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("COMPENSACIONESDTAValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("COMPENSACIONESDTACurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTACONTRIBUCIONESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALDTACONTRIBUCIONESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBVALORESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBVALORESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBINCREMENTABLESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBINCREMENTABLESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBDECREMENTABLESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBDECREMENTABLESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("COMPENSACIONESPBValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("COMPENSACIONESPBCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBCONTRIBUCIONESValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TOTALPBCONTRIBUCIONESCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FACTURA", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MONVAL", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroPatente", "VARCHAR"));
                                        break;
                                    // Invoice headers. InvoiceDetail below is a separate layout
                                    // and is uploaded as its own table row.
                                    case "Invoice":
                                        sqlCommand = "ST_DataMassLoading_Invoice";
                                        records_bulk.Add(new Tuple<string, string>("Factura", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PreviousFactura", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaFactura", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("IncoTermFactura", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MonedaFactura", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FacturaUpdated", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoFactura", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoOperacion", "int"));
                                        records_bulk.Add(new Tuple<string, string>("EntidadClienteProveedor", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("BuyerSeller", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("EntidadOficina", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UbicacionOficina", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FormaPago", "VARCHAR"));
                                        break;
                                    case "InvoiceDetail":
                                        sqlCommand = "ST_DataMassLoading_InvoiceDetail";
                                        records_bulk.Add(new Tuple<string, string>("Invoice", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CustomerLine", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Cantidad", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Price", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Unidad", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumerosSerie", "VARCHAR"));
                                        break;
                                    case "UpdateMaterialDescriptionSpanish":
                                        sqlCommand = "ST_DataMassLoading_UpdateMaterialDescriptionSpanish";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Descripcion", "VARCHAR"));
                                        break;
                                    case "MaterialSubstitute":
                                        sqlCommand = "ST_DataMassLoading_MaterialSubstitute";
                                        records_bulk.Add(new Tuple<string, string>("MaterialReference", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SubstituteMaterial", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ModelNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("StartDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SubstituteType", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("RequiredQty", "decimal"));
                                        break;
                                    case "Standard_BOM":
                                        sqlCommand = "ST_DataMassLoading_StandardBOM";
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Material", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("QuantityRequired", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Scrap", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TRP", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialType", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("StartDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Item", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UOM", "VARCHAR"));
                                        break;
                                    case "Materials":
                                        sqlCommand = "ST_DataMassLoading_Material";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IntercompanyMaterialSupplierCustomer", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SupplierPartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Description", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TypeResearch", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CountryResearch", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Classification", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DescriptionSpanish", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DescriptionEnglish", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Category", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NorteAmericano", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Udm", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Umc", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Good", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UpgUsd", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("UpgMnx", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("FechaUltimaModificacionDolares", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("FechaUltimaModificacionMN", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Company", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Type", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MexicanHTS", "VARCHAR"));
                                        break;
                                    case "MaterialsXSupplierCustomer":
                                        sqlCommand = "ST_DataMassLoading_MaterialsSupplierCustomer";
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("RFCSupplierCustomer", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SupplierPartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Description", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TypeResearch", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CountryResearch", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Classification", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DescriptionSpanish", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DescriptionEnglish", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Category", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NorteAmericano", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Umc", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Company", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("EntityType", "CHAR"));
                                        break;
                                    // Every column in this layout, dates included, is declared
                                    // VARCHAR.
                                    case "Order":
                                        sqlCommand = "ST_DataMassLoading_Order";
                                        records_bulk.Add(new Tuple<string, string>("NumeroOrden", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoOperacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoOrden", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaOrden", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaEntrega", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaConfirmacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaInicial", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaFinal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ProveedorCliente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UbicacionProveedorCliente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Incoterm", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Moneda", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Email", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Compania", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UbicacionCompania", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("EntidadEmbarque", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UbicacionEmbarque", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Solicitante", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NoRequisicion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AreaSolicitante", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaRevision", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CausaSpotBuy", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FormaPago", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Observaciones", "VARCHAR"));
                                        break;
                                    // Prices and quantities here are declared VARCHAR as well,
                                    // unlike InvoiceDetail, where Cantidad and Price are decimal.
                                    case "OrderDetail":
                                        sqlCommand = "ST_DataMassLoading_OrderDetails";
                                        records_bulk.Add(new Tuple<string, string>("NumeroOrden", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoOperacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ProveedorCliente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UbicacionProveedorCliente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Item", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoMaterial", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ParteModelo", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PrecioUnitario", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMP", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadOrden", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Descripcion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UMC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UMP", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaEntrega", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMCOriginal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Comentarios", "VARCHAR"));
                                        break;
                                    // Every column, including Quantity and Amount, is VARCHAR.
                                    // RowCommand also has a separate "InventarioFisico" command
                                    // that does nothing.
                                    case "InventarioFisico":
                                        sqlCommand = "ST_DataMassLoading_InventarioFisico";
                                        records_bulk.Add(new Tuple<string, string>("Company", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("StorageLocation", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialType", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Description", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UnitOfMeasurement", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Amount", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Year", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Month", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Consignment", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SpecialStock", "VARCHAR"));
                                        break;
                                    case "ConsumptionsByScrap":
                                        sqlCommand = "ST_DataMassLoading_ConsumptionsByScrap";
                                        records_bulk.Add(new Tuple<string, string>("InvoiceNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Date", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Amount", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Silicon", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("GrupoArticulo", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorReferencia", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadConversion", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("QuantityItemsForBox", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("AmountItemsForBox", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Company", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesInvoiceItem", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialType", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ScrapQty", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UOM", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesOrderNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SalesOrderItem", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ReferenceNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("StartDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("EndDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Identifier", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FlexField", "VARCHAR"));
                                        break;
                                    case "UnitsOfMeasure":
                                        sqlCommand = "ST_DataMassLoading_UnitsOfMeasure";
                                        records_bulk.Add(new Tuple<string, string>("Unidad", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Nombre", "VARCHAR"));
                                        break;
                                    case "UOMConversions":
                                        sqlCommand = "ST_DataMassLoading_UOMConversions";
                                        records_bulk.Add(new Tuple<string, string>("ConversionType", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ConversionSystem", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("InitialQuantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("FinalQuantity", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("OriginUnit", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DestinationUnit", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("SupplierNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CustomerNumber", "VARCHAR"));
                                        break;
                                    // Every column in this header layout is declared VARCHAR,
                                    // including the exchange rate, dates and amounts.
                                    case "PrepedimentoHeader":
                                        sqlCommand = "ST_DataMassLoading_PrepedimentoHeader";
                                        records_bulk.Add(new Tuple<string, string>("NumeroPedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AduanaSeccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroEntidadDespacho", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Referencia", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoOperacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClavePedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Regimen", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DestinoOrigen", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoCambio", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TransporteEntradaSalida", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TransporteArribo", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TransporteSalida", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaPresentacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaPago", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaVencimiento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorComercial", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorAduana", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorDolares", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Incrementables", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Seguros", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Fletes", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Embalajes", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("OtrosIncrementables", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PesoBruto", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MarcasBultos", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroUbicacionMercancia", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Observaciones", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClavePagoElectronico", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroPedimentoOriginal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PatenteAduanalOriginal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AduanaSeccionOriginal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClaveDocumentoOriginal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaOperacionOriginal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaPagoRectificacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MotivoRectificacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroUbicacionPedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TrackingNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Bulks", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaOriginalCambioRegimen_Regularizacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ElectronicAcknowledgePedComplete", "VARCHAR"));
                                        break;
                                    case "TransferProof":
                                        sqlCommand = "ST_DataMassLoading_TransferProof";
                                        records_bulk.Add(new Tuple<string, string>("CustomerNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Folio", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ExpeditionDate", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PeriodMonth", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PeriodYear", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IsComplementary", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ADACE", "VARCHAR"));
                                        break;
                                    case "TransferProofDetail":
                                        sqlCommand = "ST_DataMassLoading_TransferProofDetail";
                                        records_bulk.Add(new Tuple<string, string>("Folio", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Item", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Destination", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ModelNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Document", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AduanaSeccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaPedimento", "VARCHAR"));
                                        break;
                                    case "Entities":
                                        sqlCommand = "ST_DataMassLoading_Entidades";
                                        records_bulk.Add(new Tuple<string, string>("Clave", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Nombre", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Tipo", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NombreCorto", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("RFC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Calle", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroExterior", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroInterior", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Colonia", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CP", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Giro", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoFactura", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Pais", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Estado", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Ciudad", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Telefono", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Activo", "VARCHAR"));
                                        break;
                                    case "Locations":
                                        sqlCommand = "ST_DataMassLoading_Ubicaciones";
                                        records_bulk.Add(new Tuple<string, string>("Clave", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Descripcion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoUbicacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Entidad", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Calle", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroExterior", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroInterior", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Colonia", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CP", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Pais", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Estado", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Ciudad", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Aduana", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Activo", "VARCHAR"));
                                        break;
                                    case "Partidas":
                                        sqlCommand = "ST_DataMassLoading_Partidas";
                                        records_bulk.Add(new Tuple<string, string>("NumeroPedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AduanaSeccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroPartida", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Fraccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Descripcion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Subdivision", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Vinculacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MetodoValoracion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UMC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UMT", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMT", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PaisVC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PaisOD", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorUSDExpo_ValorAduanaImpo", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorComercial", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PrecioUnitario", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorAgregado", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Observaciones", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FormaPagoSugerida", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Identificador", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Complemento1", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Complemento2", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Complemento3", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Contribucion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FormaPago", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Importe", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoTasa", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Tasa", "VARCHAR"));
                                        break;
                                    // Automatic is the only CHAR column in this layout; all the
                                    // others are VARCHAR.
                                    case "TransferProofSettling":
                                        sqlCommand = "ST_DataMassLoading_TransferProofSettling";
                                        records_bulk.Add(new Tuple<string, string>("Folio", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Item", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Quantity", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("InvoiceNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("InvoiceItem", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("OrderNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ReferenceNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Automatic", "CHAR"));
                                        break;
                                    case "ComentariosXPartida":
                                        sqlCommand = "ST_DataMassLoading_ComentariosXPartida";
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Empresa", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Partida", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CompanyNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Comment", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Deleted", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Aduana", "VARCHAR"));
                                        break;
                                    case "InfoLayoutSAAIM3FTP":
                                        sqlCommand = "ST_DataMassLoading_InfoLayoutSAAIM3FTP";
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Aduana", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AnticipoMN", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("AnticipoUSD", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("HonorariosAgenteAduanal", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FacturaFletesNac", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MontoFletesNac", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("GastosComprobados", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("IVAHonorarios", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ErogacionesExtranjero", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Acarreos", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Total", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CuentaGastos", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ProveedorCentralizado", "VARCHAR"));
                                        break;
                                    case "InvoiceXImportExportForm":
                                        sqlCommand = "ST_DataMassLoading_InvoiceXImportExportForm";
                                        records_bulk.Add(new Tuple<string, string>("Invoice", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PrefixInvoice", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CompanyNumberPed", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("DatePed", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Hour", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("ClaveDoc", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClaveEstructura", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ComplementoEstructura", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TrackingNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ExchangeRate", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PriceValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("PriceCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalValuesValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalValuesCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalIncreasableValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalIncreasableCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDecreasableValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDecreasableCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Compensations", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalContributionsValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalContributionsCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Country", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ExchangeRateBase", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaValuesValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaValuesCurrency", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaIncreasableValue", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaIncreasableCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaDecreasableValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaDecreasableCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaCompensationsValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaCompensationsCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaContributionsValue", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("TotalDtaContributionsCurrency", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patent", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Customs", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("OperationType", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("EmailClientSupplier", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TaxIdClientSupplier", "VARCHAR"));
                                        break;
                                    case "FacturaPedimentoA24":
                                        sqlCommand = "ST_DataMassLoading_FacturaPedimentoA24";
                                        records_bulk.Add(new Tuple<string, string>("Factura", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("A24", "CHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FacturaPadre", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroPedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Aduana", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("TipoOperacion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ClavePedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FechaFactura", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Moneda", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FactorMoneda", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("Incoterm", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroClienteProveedor", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroParte", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Descripcion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ItemFactura", "int"));
                                        records_bulk.Add(new Tuple<string, string>("Fraccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantUMCPedimento", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("UMC", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("CantUMPFactura", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("CantUMPFacturaActual", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("UMP", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PrecioUnitario", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("CantidadUMT", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("UMT", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Identificador", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Tasa", "decimal"));
                                        records_bulk.Add(new Tuple<string, string>("CodigoPaisOrigen", "VARCHAR"));
                                        break;
                                    case "NumerosPedimento":
                                        sqlCommand = "ST_DataMassLoading_NumeroPedimento";
                                        records_bulk.Add(new Tuple<string, string>("Pedimento", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("FecPedimento", "datetime"));
                                        records_bulk.Add(new Tuple<string, string>("Patente", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Aduana", "VARCHAR"));
                                        break;
                                    case "IdentificadoresXFraccion":
                                        sqlCommand = "ST_DataMassLoading_IdentificadoresXFraccion";
                                        records_bulk.Add(new Tuple<string, string>("Fraccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Identificador", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("ValorIdentificador", "VARCHAR"));
                                        break;
                                    case "NormasXFraccion":
                                        sqlCommand = "ST_DataMassLoading_NormasXFraccion";
                                        records_bulk.Add(new Tuple<string, string>("Fraccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Norma", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Identificador", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("NumeroPermiso", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("Complemento", "VARCHAR"));
                                        break;
                                    // Any ProcessType that matches no label, including a null key
                                    // value, which C# sends to default, loads the three-column
                                    // FraccionesxMateriales layout.
                                    default:
                                        sqlCommand = "ST_DataMassLoading_FraccionesxMateriales";
                                        records_bulk.Add(new Tuple<string, string>("Fraccion", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("PartNumber", "VARCHAR"));
                                        records_bulk.Add(new Tuple<string, string>("MaterialNumber", "VARCHAR"));
                                        break;
                                }

                                // The rows are counted before registration so @TotalRecords
                                // carries the number of parsed data rows. ProcessingFile later
                                // divides processed records by this number to compute the
                                // percentage.
                                DataTable dt = Bulk.ReadCsvToDataTable(pathToCheck, records_bulk);
                                var rowsCount = dt.Rows.Count;
                                // The values are assigned by index below, so the position of each
                                // parameter in this array must stay in step with those
                                // assignments. For example, index 5 is the file bytes and index 8
                                // the processing file id.
                                SqlParameter[] sqlParameters =
                                {
                                    new SqlParameter("@TotalRecords", SqlDbType.Int),
                                    new SqlParameter("@IdTableByProcessType", SqlDbType.Int),
                                    new SqlParameter("@ProcessStatusType", SqlDbType.VarChar),
                                    new SqlParameter("@IdCompany", SqlDbType.Int),
                                    new SqlParameter("@UploaderUser", SqlDbType.VarChar),
                                    new SqlParameter("@ProcessingFile", SqlDbType.VarBinary),
                                    new SqlParameter("@ProcessingFileLengthKB", SqlDbType.Decimal),
                                    new SqlParameter("@Culture", SqlDbType.VarChar),
                                    new SqlParameter("@IdProcessingFile", SqlDbType.Int),
                                    new SqlParameter("@IdProcessParent", SqlDbType.Int)
                                };
                                sqlParameters[0].Value = rowsCount;
                                sqlParameters[1].Value = idTableByProcessType;
                                sqlParameters[2].Value = processStatus;
                                sqlParameters[3].Value = getLoginInfo().IdCompany;
                                sqlParameters[4].Value = getLoginInfo().Login;
                                sqlParameters[5].Value = bytesfile;
                                // ContentLength / 1000 is integer division, so 2,500 bytes gives 2
                                // and a 999-byte file gives 0 before the value reaches the decimal
                                // parameter.
                                sqlParameters[6].Value = postedFile.PostedFile.ContentLength / 1000;
                                sqlParameters[7].Value = getLoginInfo().Culture;
                                // Sending 0 asks for a new processing file; an existing id asks
                                // the procedure to add to that file.
                                sqlParameters[8].Value = IdProcessingFile;
                                // The process parent comes from the dropdown, which is locked when
                                // an existing file is shown.
                                sqlParameters[9].Value = int.Parse(ddlProcessType.SelectedValue);
                                // The try covers registration, reading the returned id, stamping
                                // the rows and the bulk insert, so any failure in these steps
                                // still reaches the finally block that deletes the temp file.
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(sp))
                                    {
                                        // The procedure runs with the application's connection
                                        // string. The rows stamped below depend on it returning at
                                        // least one table with one row.
                                        ds = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, sp, sqlParameters);
                                    }
                                    // The result is discarded. Indexing an empty result throws
                                    // here, which sends control to the general catch with its
                                    // message shown to the user.
                                    ds.Tables[0].Rows[0].ToString();

                                    //Create a datarow from the dataset
                                    DataRow drowData;
                                    // The first column of this row is taken as the processing file
                                    // id.
                                    drowData = ds.Tables[0].Rows[0];

                                    //Get the id of the processing file
                                    idProcessing = drowData[0].ToString();

                                    //Fill the datatable with the values
                                    DataColumn dcFillProcessingFile = new DataColumn("IdProcessingFile", typeof(System.Int32));
                                    // Setting DefaultValue before adding the column makes
                                    // DataTable fill every existing row with it, converted to
                                    // Int32. For example, id "42" stamps IdProcessingFile 42 on
                                    // each parsed row, and a non-numeric id throws during the
                                    // conversion.
                                    dcFillProcessingFile.DefaultValue = idProcessing;
                                    dt.Columns.Add(dcFillProcessingFile);

                                    //Proceso de bulk insert
                                    Bulk.BulkInsert(dt, sqlCommand, records_bulk);
                                }
                                catch (SqlException sqlError)
                                {
                                    // Logged before the number is examined, so both handled and
                                    // rethrown SQL errors are recorded.
                                    ErrorLog.Insert(sqlError);

                                    // SQL Server reports 50000 for RAISERROR with a message text;
                                    // 50000 and 50001 map to the FilesWithoutLoading and EmptyFile
                                    // messages. idProcessing is not cleared in this path. If the
                                    // error is raised during the bulk insert after the id was
                                    // read, the page still redirects and the message is lost.
                                    switch (sqlError.Number)
                                    {
                                        case 50000:
                                            lblError.Text = Resources.SupplyTrack.FilesWithoutLoading;
                                            break;
                                        case 50001:
                                            lblError.Text = Resources.SupplyTrack.EmptyFile;
                                            break;
                                        default:
                                            // Any other SQL error is rethrown with its stack
                                            // intact. The sibling catch does not see it, but the
                                            // finally block still removes the temp file.
                                            throw;
                                    }
                                }
                                catch (Exception err)
                                {
                                    ErrorLog.Insert(err);
                                    lblError.Text = err.Message;
                                    // Clearing the id makes the TryParse below fail, so the page
                                    // stays put and the user sees the error message.
                                    idProcessing = string.Empty;
                                }

                                finally
                                {
                                    // Runs on success, on handled errors and on the rethrow, so no
                                    // uploaded CSV stays in the temp folder.
                                    if (File.Exists(pathToCheck))
                                        File.Delete(pathToCheck);
                                }


                                int i;
                                // The redirect happens only when a numeric id was obtained. For
                                // example, "42" leads to
                                // ?IdProcessingFile=42&IdTableXProcessType=the current table id,
                                // and the new request loads through RefreshPage.
                                // Response.Redirect(string) also ends the current response.
                                if (int.TryParse(idProcessing, out i))
                                {
                                    Response.Redirect("~/WEB/forms/Pag_DataMassLoading.aspx?IdProcessingFile=" + idProcessing + "&IdTableXProcessType=" + IdTableXProcessType);
                                }
                            }
                            else
                            {
                                // An existing file that is not Pending or Paused, or an id with no
                                // record, cannot receive more data.
                                lblError.Text = Resources.SupplyTrack.AppendDataError;
                            }
                        }
                        else
                        {
                            // The two resource messages are joined with a space: the error text
                            // followed by the allowed-file hint.
                            lblError.Text = $"{Resources.SupplyTrack.ErrorFile} {Resources.SupplyTrack.FileAllowedDataMass}";
                        }
                    }
                    else
                    {
                        lblError.Text = Resources.SupplyTrack.NoFiles;
                    }

                    break;
                case "downloadFile":
                    int IdSelectFile = int.Parse(e.CommandArgument.ToString().Trim());
                    // The row's LayoutFile data key must be a string, since the direct cast throws
                    // otherwise. It is handed to sendCSVFile as is.
                    var layoutFile = (string)grdTablesByProcess.DataKeys[IdSelectFile].Values["LayoutFile"];
                    sendCSVFile(layoutFile);
                    break;
                // Recognized but deliberately empty, so this command changes nothing on the page.
                case "InventarioFisico":
                    break;
            }
        }

        /// <summary>
        /// Takes the id that RefreshPage left in the progress control, because idProcessingFile is
        /// 0 again on this postback. With a positive id it reloads the record grid and the page for
        /// that file; with 0 nothing happens. The button's Enabled state comes from RefreshPage,
        /// where only an uploader holding the role gets it.
        /// </summary>
        protected void btnDelete_onClick(object sender, EventArgs e)
        {
            int proccessingFileId = stcProgressBar.IdProcessingFile;
            if (proccessingFileId > 0)
            {
                idProcessingFile = proccessingFileId;
                // Set visible before the reload; RefreshPage then decides only whether it is
                // enabled.
                btnDelete.Visible = true;
                dataMassLoadingTable(proccessingFileId);
                RefreshPage(proccessingFileId);
            }
        }

        /// <summary>
        /// A static page method that client script can call without a postback. EnableSession gives
        /// the call access to session state, which the static getLoginInfo calls here run
        /// alongside. It returns the raw status, an integer percentage, the localized status
        /// description and canModifyed, which this method always sets to false.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static JSONProcessFile ProcessingFile(int idProcessingFile)
        {
            ProcessingFilesBLL processingFile = new ProcessingFilesBLL(getLoginInfo());
            // The record must exist, because its fields are read directly on the next lines.
            ProcessingFiles processingfile = processingFile.Select(idProcessingFile);
            JSONProcessFile jsonProcessingFile = new JSONProcessFile();
            jsonProcessingFile.status = processingfile.ProcessStatusType;
            int processedRecords = processingfile.ProcessedRecords;
            int totalRecords = processingfile.TotalRecords;
            int percentage;
            if (totalRecords > 0)
            {
                // Integer math truncates. For example, 37 of 120 records gives 3700 / 120 = 30.
                // The multiplication runs unchecked, so a processed count above 21,474,836 wraps
                // past int.MaxValue before the division.
                percentage = (processedRecords * 100) / totalRecords;
            }
            else
            {
                // With no total, for example a file registered with zero rows, the percentage is
                // 0, which avoids a division by zero.
                percentage = 0;
            }
            jsonProcessingFile.percentage = percentage;
            // A second lookup with the viewer's culture supplies the display text for the status,
            // while status keeps the raw code for script logic.
            jsonProcessingFile.statusCulture = processingFile.GetProcessingFile(new ProcessingFilesFinder()
            {
                Culture = getLoginInfo().Culture,
                IdProcessingFile = idProcessingFile
            }).ProcessStatusDescription;
            jsonProcessingFile.canModifyed = false;
            return jsonProcessingFile;
        }

        /// <summary>
        /// Sets the file's status to Canceled through the BLL. The page's buttons pick up the
        /// change the next time RefreshPage runs, where Canceled disables start, pause and cancel.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void CancelProcessingFile(int idProcessingFile)
        {
            ProcessingFilesBLL processingFile = new ProcessingFilesBLL(getLoginInfo());
            processingFile.UpdateStatusProcess(idProcessingFile, ProcessStatusType.Canceled);
        }

        /// <summary>
        /// Sets the file's status to Paused through the BLL. After the next RefreshPage this
        /// enables Start and Cancel and disables Pause.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void PausedProcessingFile(int idProcessingFile)
        {
            ProcessingFilesBLL processingFile = new ProcessingFilesBLL(getLoginInfo());
            processingFile.UpdateStatusProcess(idProcessingFile, ProcessStatusType.Paused);
        }
    }
}
