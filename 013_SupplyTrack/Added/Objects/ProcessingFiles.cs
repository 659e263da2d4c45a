// Written for the build: a file uploaded to a mass-loading process (ProcessingFiles table), with the members its callers
// (ProcessingFilesDAL, AbstractProcessFile, the loading pages) use. No first-commit file holds it.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    [GenerateLogAction(false)]
    public class ProcessingFiles
    {
        [KeyProperty] public int IdProcessingFile { get; set; }
        // the process type is the process parent (the maps give it as IdProcessType): one value under both names
        public int? IdProcessType { get { return IdProcessParent; } set { IdProcessParent = value; } }
        public string ProcessType { get; set; }
        public string ProcessTypeName { get; set; }
        public string ProcessStatusType { get; set; }
        public string ProcessStatusSTR { get; set; }
        public int IdCompany { get; set; }
        public int IdTableByProcessType { get; set; }
        public int? IdProcessParent { get; set; }
        public string UploaderUser { get; set; }
        public string FileName { get; set; }
        public byte[] ProcessingFile { get; set; }
        public int TotalRecords { get; set; }
        public int ProcessedRecords { get; set; }
        public int Hits { get; set; }
        public int Fails { get; set; }
        public DateTime UploadDateUTC { get; set; }
        public DateTime LastModificationDateUTC { get; set; }
        public DateTime? LastStatusChangedUTC { get; set; }
        public string ProcessStatusDescription { get; set; }
        public bool CanAppendData { get; set; }
        public string Company { get; set; }
        public string Culture { get; set; }
        public string LayoutFile { get; set; }
    }
}
