// Interim: a copy of lines 3-297 of src/Source/CODE/SupplyTrack.Web/Tools/ProcessFile.cs (AbstractProcessFile), which Global and ProcessFileControl need.
// That file can't compile yet: its other class, DataMassLoading.ConsumptionsOrderProcessFile, needs ConsumptionOrder*,
// OrdenVenta*, Parte*, MeasurementUnit* and the Resources strings. Delete this copy when that file comes into the build.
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

        protected int idProcess = -1;
        protected int totalRecords = 0;
        protected int processedRecords = 0;
        protected int idCompany = -1;
        protected int idTableByProcessType = -1;
        protected string uploaderUser = null;
        private DateTime uploadDateUTC = DateTime.UtcNow;
        private DateTime lastModificationDateUTC = DateTime.UtcNow;
        private DateTime? lastStatusChangeDateUTC = null;
        protected byte[] processingFile = null;
        protected int hits = 0;
        protected int fails = 0;
        protected int idProcessDetail = -1;

        private SupplyTrack.Enums.ProcessStatusType currentStatus = SupplyTrack.Enums.ProcessStatusType.Pending;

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
            get { return uploadDateUTC.ToLocalTime(); }
            set { uploadDateUTC = value.ToUniversalTime();}
        }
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
                if (lastStatusChangeDateUTC != null)
                    return lastStatusChangeDateUTC.Value.ToLocalTime();
                else
                    return lastStatusChangeDateUTC;
            }
            set
            {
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

        public void Dispose()
        {
            SupplyTrack.BLL.ProcessFileControl.Remove(this);
        }

        public void Cancel()
        {
            currentStatus = SupplyTrack.Enums.ProcessStatusType.Canceled;
        }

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

        public void SetStatus(SupplyTrack.Enums.ProcessStatusType objProcessStatusType)
        {
            if ((currentStatus == SupplyTrack.Enums.ProcessStatusType.Canceled) ||
                (currentStatus == SupplyTrack.Enums.ProcessStatusType.Finished))
                throw new InvalidOperationException("InvalidChangeOfStatus");
            currentStatus = objProcessStatusType;
        }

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
        public abstract void Run();
        public virtual AbstractProcessFile GetObjectoFromRow() { throw new NotSupportedException(); }
        #endregion

    }
}

