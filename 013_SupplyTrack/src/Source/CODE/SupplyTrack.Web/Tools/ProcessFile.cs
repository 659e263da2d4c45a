/*
 * Runs the background import of an uploaded file of consumption-order rows and tracks its
 * progress. AbstractProcessFile holds the process id, company, record counters, UTC timestamps and
 * status. TryRun starts Run on a new thread unless the status is Canceled or Finished, and
 * SetStatus refuses any change once one of those two is reached. In ConsumptionsOrderProcessFile,
 * Run fetches one unprocessed staging row at a time for IdProcess and re-reads the stored
 * processing-file status before each row. It validates the row, collecting error text, and inserts
 * or updates a consumption order only when no text was collected; it writes the row and the file's
 * counters back before fetching the next, and when no rows remain it saves the Finished status.
 */
using Resources;

namespace SupplyTrack.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Base class for the background processing of an uploaded file
    /// </summary>
    public abstract class AbstractProcessFile: IDisposable
    {
        #region Members

        /// <summary>
        /// Stays -1 until assigned. Run uses it both to load the processing-files record and to
        /// select the staging rows that belong to this upload.
        /// </summary>
        protected int idProcess = -1;
        /// <summary>
        /// Divisor for the three percentage methods; while it is zero or negative they return 0
        /// instead of dividing.
        /// </summary>
        protected int totalRecords = 0;
        /// <summary>
        /// Run pre-increments this once per staging row before validating it, so rows that fail
        /// validation or throw are counted too.
        /// </summary>
        protected int processedRecords = 0;
        /// <summary>
        /// Passed as the company id to every WebServiceValidation lookup in Run.
        /// </summary>
        protected int idCompany = -1;
        protected int idTableByProcessType = -1;
        protected string uploaderUser = null;
        /// <summary>
        /// Kept in UTC; the UploadDate property converts on each read and write.
        /// </summary>
        private DateTime uploadDateUTC = DateTime.UtcNow;
        private DateTime lastModificationDateUTC = DateTime.UtcNow;
        /// <summary>
        /// Null until a value is assigned through LastStatusChange; the null case passes through
        /// that property unchanged.
        /// </summary>
        private DateTime? lastStatusChangeDateUTC = null;
        protected byte[] processingFile = null;
        /// <summary>
        /// Run adds one only for rows that were inserted or updated; it copies the total onto the
        /// processing-files record after every row.
        /// </summary>
        protected int hits = 0;
        protected int fails = 0;
        protected int idProcessDetail = -1;

        /// <summary>
        /// Starts as Pending. Canceled and Finished are terminal for TryRun and SetStatus, but
        /// Cancel and the CurrentStatusString setter write this field without that check.
        /// </summary>
        private SupplyTrack.Enums.ProcessStatusType currentStatus = SupplyTrack.Enums.ProcessStatusType.Pending;

        /// <summary>
        /// Plain storage behind the li properties; Run in this file takes its login data from
        /// LoginInfo.CurrentLoginInfo and does not read these fields.
        /// </summary>
        private string _liLogin;
        private int _liIdCompany;
        private string _liCulture;
        private string[] _liRights;
        #endregion

        #region Properties

        public string liLogin
        {
            get { return _liLogin; }
            set { _liLogin = value; }
        }

        public int liIdCompany
        {
            get { return _liIdCompany; }
            set { _liIdCompany = value; }
        }

        public string liCulture
        {
            get { return _liCulture; }
            set { _liCulture = value; }
        }

        public string[] liRights
        {
            get { return _liRights; }
            set { _liRights = value; }
        }
        /// <summary>
        /// Gets/Sets the value of the IdProcess property
        /// </summary>
        public int IdProcess
        {
            get { return idProcess; }
            set { idProcess = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the TotalRecords property
        /// </summary>
        public int TotalRecords
        {
            get { return totalRecords; }
            set { totalRecords = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the ProcessedRecords property
        /// </summary>
        public int ProcessedRecords
        {
            get { return processedRecords; }
            set { processedRecords = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the IdCompany property
        /// </summary>
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the IdTableByProcessType property
        /// </summary>
        public int IdTableByProcessType
        {
            get { return idTableByProcessType; }
            set { idTableByProcessType = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the UploaderUser property
        /// </summary>
        public string UploaderUser
        {
            get { return uploaderUser; }
            set { uploaderUser = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the UploadDate property
        /// </summary>
        public DateTime UploadDate
        {
            // Reads convert the stored UTC value with ToLocalTime and writes use ToUniversalTime,
            // which treats a value of Unspecified kind as local time. On a server at UTC+2,
            // assigning 10:00 stores 08:00 and reading it back gives 10:00.
            get { return uploadDateUTC.ToLocalTime(); }
            set { uploadDateUTC = value.ToUniversalTime();}
        }
        /// <summary>
        /// Holds the value exactly as assigned, with no UTC conversion, unlike UploadDate and
        /// LastStatusChange.
        /// </summary>
        private DateTime _LastModificationDate;
        public DateTime LastModificationDate
        {
            get
            {
                return _LastModificationDate;
            }
            set
            {
                _LastModificationDate = value;
            }
        }
        /// <summary>
        /// Gets/Sets the value of the LastStatusChange property
        /// </summary>
        public DateTime? LastStatusChange
        {

            get
            {
                // A non-null value is converted from UTC to local time; null is returned as is.
                if (lastStatusChangeDateUTC != null)
                    return lastStatusChangeDateUTC.Value.ToLocalTime();
                else
                    return lastStatusChangeDateUTC;
            }
            set
            {
                // Converts to UTC before storing so the field keeps the same convention as
                // uploadDateUTC; null clears the field.
                if (value != null)
                {
                    lastStatusChangeDateUTC = value.Value.ToUniversalTime();
                }
                else
                {
                    lastStatusChangeDateUTC = value;
                }
            }

        }
        /// <summary>
        /// Gets/Sets the value of the ProcessingFile property
        /// </summary>
        public byte[] ProcessingFile
        {
            get { return processingFile; }
            set { processingFile = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the Hits property
        /// </summary>
        public int Hits
        {
            get { return hits; }
            set { hits = value; }
        }

        /// <summary>
        /// Gets/Sets the value of the Fails property
        /// </summary>
        public int Fails
        {
            get { return fails; }
            set { fails = value; }
        }

        /// <summary>
        /// Gets the value of the CurrentStatus property
        /// </summary>
        public SupplyTrack.Enums.ProcessStatusType CurrentStatus
        {
            get { return currentStatus; }
        }

        /// <summary>
        /// Gets/Sets the current status as its string code
        /// </summary>
        public string CurrentStatusString
        {
            // Maps between the enum and its string code through ProcessStatusTool. Run persists
            // status through the getter. The setter assigns directly and skips the terminal-state
            // check that SetStatus enforces.
            get { return SupplyTrack.Enums.ProcessStatusTool.GetCode(currentStatus); }
            set { currentStatus = SupplyTrack.Enums.ProcessStatusTool.GetEnum(value); }
        }

        /// <summary>
        /// Gets/Sets the value of the IdProcessDetail property
        /// </summary>
        public int IdProcessDetail
        {
            get { return idProcessDetail; }
            set { idProcessDetail = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Passes this instance to ProcessFileControl.Remove; nothing in this method touches the
        /// thread that TryRun started.
        /// </summary>
        public void Dispose()
        {
            SupplyTrack.BLL.ProcessFileControl.Remove(this);
        }

        /// <summary>
        /// Assigns Canceled unconditionally, even after Finished. Run in the subclass below checks
        /// the status stored on the processing-files record rather than this field, so a running
        /// loop reacts only when the stored status changes.
        /// </summary>
        public void Cancel()
        {
            currentStatus = SupplyTrack.Enums.ProcessStatusType.Canceled;
        }

        /// <summary>
        /// Returns false without starting anything when the status is Canceled or Finished.
        /// Thread.Start returns at once, so true means only that Run was launched on its own
        /// thread, not that it completed.
        /// </summary>
        public bool TryRun()
        {
            if ((currentStatus == SupplyTrack.Enums.ProcessStatusType.Canceled) ||
                (currentStatus == SupplyTrack.Enums.ProcessStatusType.Finished))
                return false;
            else
            {
                new System.Threading.Thread(() => Run()).Start();
                return true;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException with the InvalidChangeOfStatus text once the status is
        /// Canceled or Finished. For example, calling Cancel and then letting Run reach its end
        /// makes Run's SetStatus(Finished) call throw.
        /// </summary>
        public void SetStatus(SupplyTrack.Enums.ProcessStatusType objProcessStatusType)
        {
            if ((currentStatus == SupplyTrack.Enums.ProcessStatusType.Canceled) ||
                (currentStatus == SupplyTrack.Enums.ProcessStatusType.Finished))
                throw new InvalidOperationException("InvalidChangeOfStatus");
            currentStatus = objProcessStatusType;
        }

        /// <summary>
        /// Computes ProcessedRecords / TotalRecords * 100 in decimal, so 3 of 8 gives 37.5. The
        /// result is not clamped, so it exceeds 100 if ProcessedRecords grows past TotalRecords. A
        /// TotalRecords of zero or less returns 0.
        /// </summary>
        public decimal GetCurrentPercentageProcessFile()
        {
            if (TotalRecords > 0)
            {
                decimal percentage = (decimal)((decimal)ProcessedRecords / (decimal)TotalRecords) * 100;
                return percentage = ((decimal)ProcessedRecords / (decimal)TotalRecords) * 100;
            }
            else
            {
                return 0.0M;
            }
        }

        /// <summary>
        /// Hits / TotalRecords * 100 in decimal; 6 hits out of 8 records gives 75. Returns 0 when
        /// TotalRecords is zero or less.
        /// </summary>
        public decimal GetSuccessPercentage()
        {
            if (TotalRecords > 0)
            {
                decimal percentage = ((decimal)Hits / (decimal)TotalRecords) * 100;
                return percentage;
            }
            else
            {
                return 0.0M;
            }
        }

        /// <summary>
        /// Fails / TotalRecords * 100 in decimal, with the same zero guard as the other
        /// percentages; Run in this file never changes Fails.
        /// </summary>
        public decimal GetFailPercentage()
        {
            if (TotalRecords > 0)
            {
                decimal percentage = ((decimal)Fails / (decimal)TotalRecords) * 100;
                return percentage;
            }
            else
            {
                return 0.0M;
            }
        }
        #endregion

        #region Methods to be overriden
        /// <summary>
        /// Subclasses put the whole import loop here; TryRun calls it on a new background thread.
        /// </summary>
        public abstract void Run();
        /// <summary>
        /// Unless a subclass overrides it, this throws NotSupportedException.
        /// </summary>
        public virtual AbstractProcessFile GetObjectoFromRow() { throw new NotSupportedException(); }
        #endregion

    }
}

#region DataMassLoading objects
namespace SupplyTrack.DataMassLoading
{
    using System;
    using SupplyTrack.Objects;
    using System.Collections.Generic;
    using SupplyTrack.Exceptions;
    using System.Linq;
    /// <summary>
    /// Imports consumption-order staging rows for one processing file; each valid row becomes an
    /// insert or update through ConsumptionOrderBLL.
    /// </summary>
    public class ConsumptionsOrderProcessFile : SupplyTrack.Tools.AbstractProcessFile
    {
        #region methods AbstractProcessFile

        public override void Run()
        {
            // Read once and handed to every BLL object below, so all rows of this run use the same
            // login data.
            LoginInfo lInfo = LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.CompaniaBLL companiaBLL = new SupplyTrack.BLL.CompaniaBLL(lInfo);
            SupplyTrack.BLL.ConsumptionOrderBLL consumptionOrderBLL = new SupplyTrack.BLL.ConsumptionOrderBLL(lInfo);
            SupplyTrack.BLL.MeasurementUnitBLL unitMeasureBLL = new SupplyTrack.BLL.MeasurementUnitBLL(lInfo);
            SupplyTrack.BLL.UnitMeasureBLL unitmeasurebll = new SupplyTrack.BLL.UnitMeasureBLL(lInfo);
            SupplyTrack.BLL.ProcessingFilesBLL processingFilesBLL = new SupplyTrack.BLL.ProcessingFilesBLL(lInfo);
            SupplyTrack.BLL.ConsumptionOrderDetailBLL consumptionOrderDetailBLL = new SupplyTrack.BLL.ConsumptionOrderDetailBLL(lInfo);
            SupplyTrack.DAL.ProcessingFilesDAL processingFilesDAL = new SupplyTrack.DAL.ProcessingFilesDAL();
            // Loaded once here, then replaced on each loop pass by the record that
            // SelectProcessingFilesDetail returns.
            SupplyTrack.Objects.ProcessingFiles processingFiles = processingFilesDAL.Select(this.IdProcess);
            SupplyTrack.Objects.DataMassLoading_ConsumptionsOrder objDataMassLoading_ConsumptionsOrder;
            // Fetches the first unprocessed staging row of this process. If it is null, the loop
            // body never runs and the finish block at the end sets Finished straight away.
            objDataMassLoading_ConsumptionsOrder = consumptionOrderBLL.SelectDataMassLoadingUnprocessedRecord(
                                                        new DataMassLoading_ConsumptionsOrder { IdProcessingFile = idProcess });

            // These locals live across loop passes. isNew and lTmpCode are reset for each row,
            // while idAux is overwritten by each lookup in turn, so a check reads the id left by
            // the lookup just before it.
            bool isNew = true;
            string lTmpCode = string.Empty;
            int idAux = -1;
            bool auxBool = false;
            IList<ConsumptionOrder> lstConsumptionOrdersFound = new List<ConsumptionOrder>();

            while (objDataMassLoading_ConsumptionsOrder != null)
            {
                lTmpCode = "";
                // The id and process type must be set before SelectProcessingFilesDetail re-reads
                // the record, so a status change stored elsewhere takes effect before the next
                // row.
                processingFiles.IdProcessingFile = this.IdProcess;

                processingFiles.ProcessType = "ConsumptionOrders";
                processingFiles = processingFilesBLL.SelectProcessingFilesDetail(processingFiles);
                // A stored Canceled or Failed status ends the loop. The current row is then
                // non-null, so the finish block is skipped and the stored status stays as it is.
                if ((SupplyTrack.Enums.ProcessStatusTool.GetEnum(processingFiles.ProcessStatusType) == SupplyTrack.Enums.ProcessStatusType.Canceled) 
                    || (SupplyTrack.Enums.ProcessStatusTool.GetEnum(processingFiles.ProcessStatusType) == SupplyTrack.Enums.ProcessStatusType.Failed))
                    break;
                try
                {

                    // Updates the property and the record's counter together before any
                    // validation, so the counter also covers rows that later throw.
                    processingFiles.ProcessedRecords = ++ProcessedRecords;

                    ConsumptionOrder objConsumptionOrder = new ConsumptionOrder();
                    ConsumptionOrderFinder objConsumptionOrderFinder = new ConsumptionOrderFinder();
                    isNew = true;


                    #region Validations
                    // Only the blank-work-order check sets this flag. It gates just the model and
                    // model-unit checks; the later checks still run. Whether the row is saved
                    // depends only on lTmpCode being empty at the end.
                    bool hasError = false;
                    #region check WorkOrder
                    {
                        string strWorkOrder = objDataMassLoading_ConsumptionsOrder.WorkOrderNumber;

                        // A blank or whitespace work order adds a mandatory-field message. Every
                        // message ends with <br>, so the stored log reads as HTML lines.
                        if (string.IsNullOrWhiteSpace(strWorkOrder))
                        {
                            lTmpCode += LogMessages.WorkOrderNumber.Replace("{0}", strWorkOrder) + " " +
                                LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.WorkOrder) + "<br>";
                            hasError = true;
                        }

                    }
                    #endregion

                    #region Check sales order
                    // A sales order is optional. When given, it must resolve through
                    // ValidSalesOrder; a result of -1 adds a message, and a lookup exception is
                    // logged and treated as not found.
                    if (!string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.SalesOrderNumber))
                    {
                        string strSalesOrder = objDataMassLoading_ConsumptionsOrder.SalesOrderNumber;
                        
                        idAux = -1;
                        try
                        {
                            idAux = Objects.WebServiceValidation.ValidSalesOrder(this.idCompany, 0
                            , strSalesOrder);
                        }
                        catch (Exception exc)
                        {
                            idAux = -1;
                            Objects.ErrorLog.Insert(exc);
                        }

                        if (idAux == -1)
                        {

                            lTmpCode +=
                                LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                LogMessages.SalesOrderNotExists.Replace("{0}", objDataMassLoading_ConsumptionsOrder.SalesOrderNumber) + "<br>";

                        }
                        else
                        {
                            objDataMassLoading_ConsumptionsOrder.IdSalesOrder = idAux;
                        }
                    }
                    else
                    {
                        // A blank sales order clears IdSalesOrder, so both later order-consistency
                        // checks are skipped for this row.
                        objDataMassLoading_ConsumptionsOrder.IdSalesOrder = null;
                    }
                    #endregion

                    if (!hasError)
                    {
                        #region Check Model
                        {
                            // Marks that ValidModelNumber threw a validation exception whose
                            // message was already added. This stops a second "model does not
                            // exist" line for the same failure.
                            bool exceptionFromSp_search = false;
                            try
                            {
                                idAux = Objects.WebServiceValidation.ValidModelNumber(this.idCompany,
                                    objDataMassLoading_ConsumptionsOrder.ModelNumber);
                            }
                            catch (SupplyTrackValidationException exc)
                            {
                                exceptionFromSp_search = true;
                                idAux = -1;
                                lTmpCode +=
                                    LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                        exc.Message + "<br>";
                            }
                            catch (Exception exc)
                            {
                                // Any other exception adds the internal-error text plus the value
                                // ErrorLog.Insert returns. The flag stays false, so the block
                                // below also adds ModelNotExist, and the row gets two messages.
                                idAux = -1;
                                lTmpCode += Resources.Errors.InternalError + ' ' + LogMessages.Error
                                            + ' ' + Objects.ErrorLog.Insert(exc) + "<br>";
                            }

                            if (idAux == -1)
                            {
                                if (!exceptionFromSp_search)
                                {

                                    lTmpCode +=
                                        LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                        LogMessages.ModelNotExist.Replace("{0}", objDataMassLoading_ConsumptionsOrder.ModelNumber) + "<br>";
                                }
                            }
                            else
                            {
                                #region Check if the model is according the sales order
                                // When a sales order was given and resolved, the model must match
                                // the part id of at least one line of that order.
                                if (!string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.SalesOrderNumber))
                                {
                                    if (objDataMassLoading_ConsumptionsOrder.IdSalesOrder > 0)
                                    {
                                        SupplyTrack.BLL.OrdenVentaBLL ordenVentaBLL = new SupplyTrack.BLL.OrdenVentaBLL(lInfo);
                                        SupplyTrack.Objects.Orden objOrden = new SupplyTrack.Objects.Orden();

                                        SupplyTrack.BLL.OrdenDetalleBLL ordenDetalleBLL = new SupplyTrack.BLL.OrdenDetalleBLL(lInfo);
                                        SupplyTrack.Objects.OrdenDetalle objOrdenDetalle = new SupplyTrack.Objects.OrdenDetalle();
                                        IList<OrdenDetalle> lstOrdenDetalle = new List<OrdenDetalle>();

                                        objOrden = ordenVentaBLL.Select(
                                            objDataMassLoading_ConsumptionsOrder.IdSalesOrder.Value);

                                        OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder
                                        {
                                            IdOrden = objOrden.IdOrden
                                        };

                                        lstOrdenDetalle = ordenDetalleBLL.Select(objOrdenDetalleFinder);

                                        bool bExist = false;

                                        // Scans every line of the order; one matching IdParte is
                                        // enough, and later lines cannot reset bExist.
                                        foreach(var aux in lstOrdenDetalle)
                                        {
                                            objOrdenDetalle = aux;
                                            if (objOrdenDetalle.IdParte == idAux) bExist = true;
                                            
                                        }

                                        if(!bExist)
                                        {
                                            lTmpCode +=
                                                LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                                LogMessages.ConsumptionsModelNotAccordingOrder.Replace("{0}", objDataMassLoading_ConsumptionsOrder.ModelNumber).Replace("{1}", objDataMassLoading_ConsumptionsOrder.SalesOrderNumber) + "<br>";
                                        }
                                        

                                        // The model id is stored even when it is not on the order.
                                        // The mismatch message already added still keeps the row
                                        // from being saved.
                                        objDataMassLoading_ConsumptionsOrder.IdModel = idAux;

                                    }
                                }
                                else
                                {
                                    
                                    objDataMassLoading_ConsumptionsOrder.IdModel = idAux;
                                }
                                #endregion
                            }
                        }
                        #endregion

                        #region Check ModelUnitOfMeasure
                        // A model unit is mandatory when the work order is present. A known unit
                        // name is resolved through the catalogue, and any other name through
                        // ValidSAPMeasurementUnit. Exceptions from either call are not caught here
                        // and reach the outer catch.
                        if (!string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.ModelUnitOfMeasure))
                        {
                            auxBool = unitMeasureBLL.Exist(objDataMassLoading_ConsumptionsOrder.ModelUnitOfMeasure, lInfo);
                            if (auxBool)
                            {
                                SupplyTrack.Objects.Catalogo objCatalogo = new SupplyTrack.Objects.Catalogo();
                                SupplyTrack.BLL.CatalogoBLL objCatalogoBLL = new SupplyTrack.BLL.CatalogoBLL(lInfo);
                                objCatalogo.IdDominio = 15;
                                objCatalogo.Name = objDataMassLoading_ConsumptionsOrder.ModelUnitOfMeasure;

                                idAux = objCatalogoBLL.SelectUMinsertUpdate(objCatalogo); ;
                            }
                            else
                            {
                                idAux = Objects.WebServiceValidation.ValidSAPMeasurementUnit(this.idCompany,
                                    objDataMassLoading_ConsumptionsOrder.ModelUnitOfMeasure);
                            }
                            #region Check if the umm is according the order
                            // Unlike the model check, this unit comparison runs only when
                            // IdSalesOrder is greater than 1. It matches the unit id against the
                            // IdUMP of every order line.
                            if (objDataMassLoading_ConsumptionsOrder.IdSalesOrder > 1)
                            {
                                SupplyTrack.BLL.OrdenVentaBLL ordenVentaBLL = new SupplyTrack.BLL.OrdenVentaBLL(lInfo);
                                SupplyTrack.Objects.Orden objOrden = new SupplyTrack.Objects.Orden();

                                SupplyTrack.BLL.OrdenDetalleBLL ordenDetalleBLL = new SupplyTrack.BLL.OrdenDetalleBLL(lInfo);
                                SupplyTrack.Objects.OrdenDetalle objOrdenDetalle = new SupplyTrack.Objects.OrdenDetalle();
                                IList<OrdenDetalle> lstOrdenDetalle = new List<OrdenDetalle>();

                                objOrden = ordenVentaBLL.Select(
                                    objDataMassLoading_ConsumptionsOrder.IdSalesOrder.Value);

                                OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder
                                {
                                    IdOrden = objOrden.IdOrden
                                };

                                lstOrdenDetalle = ordenDetalleBLL.Select(objOrdenDetalleFinder);

                                bool bExist = false;

                                foreach (var aux in lstOrdenDetalle)
                                {
                                    objOrdenDetalle = aux;
                                    if (objOrdenDetalle.IdUMP == idAux) bExist = true;

                                }

                                // This message has no work-order prefix, unlike the other messages
                                // added in this loop.
                                if (!bExist)
                                {
                                    lTmpCode +=
                                        LogMessages.ConsumptionsUnitOfMeasureNotAccordingOrder.Replace("{0}", objDataMassLoading_ConsumptionsOrder.ModelNumber).Replace("{1}", objDataMassLoading_ConsumptionsOrder.ModelUnitOfMeasure) + "<br>";
                                }
                            }
                            #endregion
                            // The unit id is stored whether or not it matched the order; any
                            // mismatch message already keeps the row from being saved.
                            objDataMassLoading_ConsumptionsOrder.IdModelUnitOfMeasure = idAux;
                        }
                        else
                        {
                            lTmpCode +=
                                LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.ModelUnitMeasurement) + "<br>";

                        }
                        #endregion
                    }

                    #region check ProductQuantity
                    // Rejects a missing quantity or one below 1; 0 fails and 1 passes.
                    if (objDataMassLoading_ConsumptionsOrder.ProductQuantity == null
                            || objDataMassLoading_ConsumptionsOrder.ProductQuantity < 1)
                    {
                        lTmpCode +=
                            LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                        LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.ProductQuantity) + "<br>";

                    }
                    #endregion

                    #region check Date
                    // Only blank text is rejected here. The text is parsed later by
                    // Convert.ToDateTime with the worker thread's culture, and unparseable text
                    // throws into the outer catch.
                    if (string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.Date))
                    {
                        lTmpCode +=
                            LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                        LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.Date) + "<br>";

                    }
                    #endregion

                    #region Check PartUnitOfMeasure
                    // The part unit is resolved the same way as the model unit, but without an
                    // order check. Lookup exceptions here also go to the outer catch.
                    if (!string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.PartUnitOfMeasure))
                    {
                        bool exist = unitMeasureBLL.Exist(objDataMassLoading_ConsumptionsOrder.PartUnitOfMeasure, lInfo);
                        if (exist)
                        {
                            SupplyTrack.Objects.Catalogo objCatalogo = new SupplyTrack.Objects.Catalogo();
                            SupplyTrack.BLL.CatalogoBLL objCatalogoBLL = new SupplyTrack.BLL.CatalogoBLL(lInfo);
                            objCatalogo.IdDominio = 15;
                            objCatalogo.Name = objDataMassLoading_ConsumptionsOrder.PartUnitOfMeasure;

                            idAux = objCatalogoBLL.SelectUMinsertUpdate(objCatalogo); ;
                            objDataMassLoading_ConsumptionsOrder.IdPartUnitOfMeasure = idAux;

                        }
                        else
                        {
                            idAux = Objects.WebServiceValidation.ValidSAPMeasurementUnit(this.IdCompany,
                                objDataMassLoading_ConsumptionsOrder.PartUnitOfMeasure);
                            objDataMassLoading_ConsumptionsOrder.IdPartUnitOfMeasure = idAux;
                        }

                    }
                    else
                    {
                        lTmpCode +=
                            LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                            LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.PartUnitMeasurement) + "<br>";

                    }
                    #endregion


                    #region Check Part
                    {
                        // Same pattern as the model check: a validation exception adds its own
                        // message and sets the flag. Any other exception only sets -1, is not
                        // logged, and leads to the generic PartNotExist message below.
                        bool exceptionFromSp_search = false;
                        try
                        {
                            idAux = Objects.WebServiceValidation.ValidPartNumber(this.IdCompany,
                                objDataMassLoading_ConsumptionsOrder.PartNumber);

                        }
                        catch (SupplyTrackValidationException exc)
                        {
                            exceptionFromSp_search = true;
                            lTmpCode +=
                                LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                    exc.Message + "<br>";
                            idAux = -1;
                        }
                        catch (Exception)
                        {
                            idAux = -1;
                        }

                        if (idAux == -1)
                        {
                            if (!exceptionFromSp_search)
                            {
                                lTmpCode +=
                                    LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                                    LogMessages.PartNotExist.Replace("{0}", objDataMassLoading_ConsumptionsOrder.PartNumber) + "<br>";
                            }
                        }
                        else
                        {
                            objDataMassLoading_ConsumptionsOrder.IdPart = idAux;
                        }
                    }
                    #endregion

                    #region check Incorporated
                    // A null or negative value is rejected, and zero is accepted.
                    // StringHelper.Replace receives the value as an object, so a null Incorporated
                    // is still formatted into the message.
                    if (objDataMassLoading_ConsumptionsOrder.Incorporated == null
                          || objDataMassLoading_ConsumptionsOrder.Incorporated < 0)
                    {
                        lTmpCode +=
                           LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                        SupplyTrack.Tools.StringHelper.Replace(LogMessages.WSInvalidQuantity, "{0}", (object)objDataMassLoading_ConsumptionsOrder.Incorporated) + "<br>";
                    }
                    #endregion

                    #region check Scrap
                    // Scrap must be present and non-negative; zero passes.
                    if (objDataMassLoading_ConsumptionsOrder.Scrap == null
                          || objDataMassLoading_ConsumptionsOrder.Scrap < 0)
                    {
                        lTmpCode +=
                            LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                            LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.Scrap) + "<br>";
                    }
                    #endregion

                    #region check Waste
                    // Wastage follows the same rule as Scrap: a null or negative value adds a
                    // mandatory-field message.
                    if (objDataMassLoading_ConsumptionsOrder.Wastage == null
                          || objDataMassLoading_ConsumptionsOrder.Wastage < 0)
                    {
                        lTmpCode +=
                            LogMessages.WorkOrderNumber.Replace("{0}", objDataMassLoading_ConsumptionsOrder.WorkOrderNumber) + " " +
                            LogMessages.ErrorMandatoryField.Replace("{0}", Resources.SupplyTrack.Waste) + "<br>";
                    }
                    #endregion

                    #region Check ModelUnitOfMeasure
                    // When the unit text is blank, falls back to the IdUMP of the part record. A
                    // blank unit has usually already added a mandatory-field message, so such a
                    // row is not saved; this mainly fills the id written back with the staging
                    // row.
                    if (string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.ModelUnitOfMeasure)
                        && objDataMassLoading_ConsumptionsOrder.IdModel > 0)
                    {
                        SupplyTrack.Objects.Parte objParte = new SupplyTrack.Objects.Parte();
                        SupplyTrack.BLL.ParteBLL parteBLL = new SupplyTrack.BLL.ParteBLL(lInfo);

                        objParte = parteBLL.Select(objDataMassLoading_ConsumptionsOrder.IdModel.Value);

                        if (objParte != null)
                        {
                            if (objParte.IdUMP > 0)
                            {
                                objDataMassLoading_ConsumptionsOrder.IdModelUnitOfMeasure = objParte.IdUMP;
                            }
                        }
                    }
                    // The same fallback for the part unit, based on the resolved part id.
                    if (string.IsNullOrWhiteSpace(objDataMassLoading_ConsumptionsOrder.PartUnitOfMeasure)
                        && objDataMassLoading_ConsumptionsOrder.IdPart > 0)
                    {
                        SupplyTrack.Objects.Parte objParte = new SupplyTrack.Objects.Parte();
                        SupplyTrack.BLL.ParteBLL parteBLL = new SupplyTrack.BLL.ParteBLL(lInfo);

                        objParte = parteBLL.Select(objDataMassLoading_ConsumptionsOrder.IdPart.Value);

                        if (objParte != null)
                        {
                            if (objParte.IdUMP > 0)
                            {
                                objDataMassLoading_ConsumptionsOrder.IdPartUnitOfMeasure = objParte.IdUMP;
                            }
                        }
                    }
                    #endregion

                    // Stores every collected message on the staging row, whether or not the row is
                    // valid; an empty string means it passed.
                    objDataMassLoading_ConsumptionsOrder.LogMessage = lTmpCode;
                    #endregion

                    // The row is saved only when no message at all was collected, whichever check
                    // produced it.
                    if(string.IsNullOrWhiteSpace(lTmpCode))
                    {
                        // The company, work order, model number and part number together decide
                        // whether a consumption order already exists and is updated rather than
                        // inserted.
                        objConsumptionOrderFinder.IdCompany = IdCompany;
                        objConsumptionOrderFinder.WorkOrderNumber = objDataMassLoading_ConsumptionsOrder.WorkOrderNumber;
                        objConsumptionOrderFinder.CompanyModelNumber = objDataMassLoading_ConsumptionsOrder.ModelNumber;
                        objConsumptionOrderFinder.CompanyPartNumber = objDataMassLoading_ConsumptionsOrder.PartNumber;

                        objConsumptionOrder.IdCompany = IdCompany;
                        objConsumptionOrder.CompanyModelNumber = objDataMassLoading_ConsumptionsOrder.ModelNumber;
                        objConsumptionOrder.CompanyPartNumber = objDataMassLoading_ConsumptionsOrder.PartNumber;
                        objConsumptionOrder.Date = Convert.ToDateTime(objDataMassLoading_ConsumptionsOrder.Date);
                        // Missing ids default to -1 and missing quantities default to 0. The
                        // validations above reject null quantities, so these defaults matter only
                        // for Variance and for ids left unset.
                        objConsumptionOrder.IdModel = objDataMassLoading_ConsumptionsOrder.IdModel ?? -1;
                        objConsumptionOrder.IdModelUnitOfMeasure = objDataMassLoading_ConsumptionsOrder.IdModelUnitOfMeasure ?? -1;

                        objConsumptionOrder.IdPart = objDataMassLoading_ConsumptionsOrder.IdPart ?? -1;
                        objConsumptionOrder.IdPartUnitOfMeasure = objDataMassLoading_ConsumptionsOrder.IdPartUnitOfMeasure ?? -1;
                        objConsumptionOrder.IdSalesOrder = objDataMassLoading_ConsumptionsOrder.IdSalesOrder ?? -1;
                        objConsumptionOrder.Incorporated = objDataMassLoading_ConsumptionsOrder.Incorporated ?? 0;
                        objConsumptionOrder.Origin = 'D';
                        objConsumptionOrder.ProductQuantity = objDataMassLoading_ConsumptionsOrder.ProductQuantity ?? 0;
                        objConsumptionOrder.SalesOrderNumber = objDataMassLoading_ConsumptionsOrder.SalesOrderNumber;
                        objConsumptionOrder.Scrap = objDataMassLoading_ConsumptionsOrder.Scrap ?? 0;
                        objConsumptionOrder.Variance = objDataMassLoading_ConsumptionsOrder.Variance ?? 0;
                        objConsumptionOrder.Wastage = objDataMassLoading_ConsumptionsOrder.Wastage ?? 0;
                        objConsumptionOrder.WorkOrderNumber = objDataMassLoading_ConsumptionsOrder.WorkOrderNumber;

                        objConsumptionOrder.IdProcessingFile = objDataMassLoading_ConsumptionsOrder.IdProcessingFile;
                        // If several orders match, the first one returned is updated and the
                        // others are left alone.
                        lstConsumptionOrdersFound = Get(objConsumptionOrderFinder);
                        if (lstConsumptionOrdersFound.Count > 0)
                        {
                            isNew = false;
                            objConsumptionOrder.IdConsumptionOrder =
                           lstConsumptionOrdersFound.FirstOrDefault().IdConsumptionOrder;

                        }
                        if (isNew)
                        {
                            consumptionOrderBLL.Insert(objConsumptionOrder);
                            objDataMassLoading_ConsumptionsOrder.IsValid = true;
                        }
                        else
                        {
                            consumptionOrderBLL.Update(objConsumptionOrder);
                            objDataMassLoading_ConsumptionsOrder.IsValid = true;
                        }

                        // Counts both inserts and updates; rejected rows do not add to Hits.
                        Hits += 1;
                    }
                    else
                    {
                        objDataMassLoading_ConsumptionsOrder.IsValid = false;
                    }
                    // The record is saved after every row, so progress and hit counts can be read
                    // while the run continues; only Hits and the modification time are refreshed
                    // here.
                    processingFiles.LastModificationDateUTC = DateTime.UtcNow;
                    processingFiles.Hits = Hits;
                    processingFilesDAL.Update(processingFiles);
                    // The next fetch happens only after this save. The loop ends only when
                    // SelectDataMassLoadingUnprocessedRecord returns null, so it depends on the
                    // saved row no longer counting as unprocessed.
                    consumptionOrderBLL.UpdateDataMassLoading(objDataMassLoading_ConsumptionsOrder);

                    objDataMassLoading_ConsumptionsOrder = consumptionOrderBLL.SelectDataMassLoadingUnprocessedRecord(
                                                            new DataMassLoading_ConsumptionsOrder { IdProcessingFile = idProcess });

                }
                catch (Exception exc)
                {
                    // Wraps any exception from the row. The inner message is appended on a new
                    // line only for validation exceptions; others show just the generic
                    // consumptions text.
                    SupplyTrackUnhandledException exception
                        = new SupplyTrackUnhandledException(
                            LogMessages.WS_UnhandledExceptionConsumptions + (((exc is SupplyTrackValidationException) ? "\n" + exc.Message : string.Empty)),
                            exc);
                    BLL.ErrorLogBLL.InsertErrorLog(exception, lInfo);
                    objDataMassLoading_ConsumptionsOrder.IsValid = false;
                    // Appends to whatever LogMessage holds: the collected messages if the throw
                    // came after they were stored, otherwise the value the row was loaded with.
                    objDataMassLoading_ConsumptionsOrder.LogMessage += exception.Message;
                    // Saves the record as it stands, without refreshing its modification time or
                    // hit count, then marks the row and moves on to the next one.
                    processingFilesDAL.Update(processingFiles);
                    consumptionOrderBLL.UpdateDataMassLoading(objDataMassLoading_ConsumptionsOrder);

                    objDataMassLoading_ConsumptionsOrder = consumptionOrderBLL.SelectDataMassLoadingUnprocessedRecord(
                                                            new DataMassLoading_ConsumptionsOrder { IdProcessingFile = idProcess });
                }
            }
            // A null row means the loop ran out of rows. After a break the row is non-null, so
            // this block does not run.
            if (objDataMassLoading_ConsumptionsOrder == null)
            {
                // SetStatus throws if this instance was already set to Canceled or Finished, for
                // example by Cancel. In that case the stored status is not updated.
                this.SetStatus(SupplyTrack.Enums.ProcessStatusType.Finished);
                processingFiles.ProcessStatusSTR = this.CurrentStatusString;
                processingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                processingFilesDAL.UpdateStatusProcess(processingFiles);
            }
        }

        /// <summary>
        /// Behaves like the base implementation; this type cannot be built from a row.
        /// </summary>
        public override SupplyTrack.Tools.AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }


        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the ConsumptionOrders that match the finder
        /// </summary>
        /// <param name="objConsumptionOrderFinder">Finder object with the selection data selection</param>
        public IList<ConsumptionOrder> Get(ConsumptionOrderFinder objConsumptionOrderFinder)
        {
            // Creates a new DAL for each call. Run calls this once for each row that passes
            // validation.
            SupplyTrack.DAL.ConsumptionOrderDAL objConsumptionOrderDAL = new SupplyTrack.DAL.ConsumptionOrderDAL();

            return (objConsumptionOrderDAL.Select(objConsumptionOrderFinder));
        }

        #endregion
    }
}
#endregion
