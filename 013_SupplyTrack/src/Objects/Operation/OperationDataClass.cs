/*
 * Carries Blocked and IdExceptionBlocked alongside document fields: the id, type, number, detail
 * id, part id, an OperationDetailClass, a remark and the modifying login and date. DocumentType
 * can be set directly or through the write-only StringDocumentType, which converts text with
 * Document.GetEnum. Nullable ids start null, plain ids start at -1, and strings start empty.
 */
using System;
using Brimelor.Shared.Enums;
using Brimelor.Shared;

namespace SupplyTrack.Objects
{
    // Esta clase tiene dos partes una para determinar si el registro esta bloqueado
    // la segunda es para manejar todos los detalles de mas alto nivel de documentos

    public class OperationDataClass
    {
        private int? idOperationData = null;
        public int? IdOperationData
        {
            get { return idOperationData; }
            set { idOperationData = value; }
        }

        private DateTime modifiedDate;
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        private bool blocked = false;
        public bool Blocked
        {
            get { return blocked; }
            set { blocked = value; }
        }

        private int? idDocument = null;
        public int? IdDocument
        {
            get { return idDocument; }
            set { idDocument = value; }
        }

        /// <summary>
        /// No initializer, so DocumentType holds its type's default until it is assigned directly
        /// or through StringDocumentType.
        /// </summary>
        private DocumentGeneralType documentType ;
        public DocumentGeneralType DocumentType
        {
            get { return documentType; }
            set { documentType = value; }
        }
        

        private string stringDocumentType = string.Empty;
        /// <summary>
        /// Write-only: the raw text is kept in stringDocumentType but cannot be read back, and each
        /// assignment overwrites DocumentType with Document.GetEnum's result, so whichever of the
        /// two properties is set last wins.
        /// </summary>
        public string StringDocumentType
        {
            set {
                stringDocumentType = value;
                DocumentType = Document.GetEnum(stringDocumentType);                
            }
        }

        private int? idExceptionBlocked = null;
        public int? IdExceptionBlocked
        {
            get { return idExceptionBlocked; }
            set { idExceptionBlocked = value; }
        }

        /// <summary>
        /// Starts null; callers must assign an OperationDetailClass before reading its members.
        /// </summary>
        private OperationDetailClass operationDetail;
        public OperationDetailClass OperationDetail
        {
            get { return operationDetail; }
            set { operationDetail = value; }
        }

        private string remark = string.Empty;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private string loginModified = string.Empty;
        public string LoginModified
        {
            get { return loginModified; }
            set { loginModified = value; }
        }

        /// <summary>
        /// IdDetail and IdParte start at -1, unlike the nullable ids above, which start null.
        /// </summary>
        private int idDetail = -1;
        public int IdDetail
        {
            get { return idDetail; }
            set { idDetail = value; }
        }

        private int idParte = -1;
        public int IdParte
        {
            get { return idParte; }
            set { idParte = value; }
        }

        private string documentNumber = string.Empty;

        public string DocumentNumber
        {
            get { return documentNumber; }
            set { documentNumber = value; }
        }        
    }
}
