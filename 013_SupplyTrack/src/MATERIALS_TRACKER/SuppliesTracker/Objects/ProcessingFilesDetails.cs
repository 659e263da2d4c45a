/*
 * Holds one record's values as plain read-write properties: integer identifiers, a byte array, a
 * long length, three counts and several strings. Each property only reads or writes its own
 * private field, with no validation or derived values. Until set, the ints and the long are 0, and
 * the strings and the array are null.
 */
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    public class ProcessingFilesDetails
    {
        private int idProcessingFilesDetails;
        public int IdProcessingFilesDetails
        {
            get { return idProcessingFilesDetails; }
            set { idProcessingFilesDetails = value; }
        }
        private int idProcessingFile;
        public int IdProcessingFile
        {
            get { return idProcessingFile; }
            set { idProcessingFile = value; }
        }

        private int idTableByProcessType;
        public int IdTableByProcessType
        {
            get { return idTableByProcessType; }
            set { idTableByProcessType = value; }
        }
       
        private int idProcessStatusType;
        public int IdProcessStatusType
        {
            get { return idProcessStatusType; }
            set { idProcessStatusType = value; }
        }
       
        /// <summary>
        /// The setter keeps the caller's array reference rather than a copy, so later changes to
        /// that array show through the getter.
        /// </summary>
        private byte[] processingFile;
        public byte[] ProcessingFile
        {
            get { return processingFile; }
            set { processingFile = value; }
        }

        /// <summary>
        /// This is stored separately from ProcessingFile, and nothing here computes it from the
        /// array's length, so callers must keep the two consistent.
        /// </summary>
        private long processingFileLengthKB;
        public long ProcessingFileLengthKB
        {
            get { return processingFileLengthKB; }
            set { processingFileLengthKB = value; }
        }

        private int totalRecords;
        public int TotalRecords
        {
            get { return totalRecords; }
            set { totalRecords = value; }
        }
       
        /// <summary>
        /// Nothing here ties this count to TotalRecords or Hits; each count is stored as given,
        /// negatives included.
        /// </summary>
        private int processedRecords;
        public int ProcessedRecords
        {
            get { return processedRecords; }
            set { processedRecords = value; }
        }
       
        private int hits;
        public int Hits
        {
            get { return hits; }
            set { hits = value; }
        }
        
        /// <summary>
        /// Each name and numeric identifier pair is set independently and not kept in step by this
        /// class: this one with IdProcessType, and ProcessStatusType with IdProcessStatusType.
        /// </summary>
        private string _processType;
        public string ProcessType
        {
            get { return _processType; }
            set { _processType = value; }
        }
        private int _idProcessType;
        public int IdProcessType
        {
            get { return _idProcessType; }
            set { _idProcessType = value; }
        }

        private string _processStatusType;
        public string ProcessStatusType
        {
            get { return _processStatusType; }
            set { _processStatusType = value; }
        }

        private string _processStatusSTR;
        public string ProcessStatusSTR
        {
            get { return _processStatusSTR; }
            set { _processStatusSTR = value; }
        }
    }
}
