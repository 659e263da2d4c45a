/*
 * Carries one operation record's values: nullable ids, document type, blocking state, remark, the
 * modifying login and several integer ids. Most properties only read and write a private field.
 * The exception is StringDocumentType, which also converts the text through Document.GetEnum and
 * stores the result in DocumentType, so the two properties stay linked only when the string is
 * set.
 */
using System;
using Brimelor.Shared.Enums;


namespace SupplyTrack.Objects
{
  public class OperationDataFinder
  {
    public Nullable<int> IdOperationData { get { return idOperationData; } set { idOperationData = value; } }
    public DateTime ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
    public bool Blocked { get { return blocked; } set { blocked = value; } }
    public Nullable<int> IdDocument { get { return idDocument; } set { idDocument = value; } }
    public Brimelor.Shared.Enums.DocumentGeneralType DocumentType { get { return documentType; } set { documentType = value; } }
    public string StringDocumentType
    {
      get { return stringDocumentType; }
      // Setting the string overwrites DocumentType, so whichever property is assigned last wins.
      // Assigning DocumentType directly leaves this string unchanged.
      set
      {
        stringDocumentType = value;
        this.DocumentType = Document.GetEnum(stringDocumentType);
      }
    }
    public Nullable<int> IdExceptionBlocked { get { return idExceptionBlocked; } set { idExceptionBlocked = value; } }
    public OperationDetailClass OperationDetail { get { return operationDetail; } set { operationDetail = value; } }
    public string Remark { get { return remark; } set { remark = value; } }
    public string LoginModified { get { return loginModified; } set { loginModified = value; } }
    public int IdPurchaseOrderDetail { get { return idPurchaseOrderDetail; } set { idPurchaseOrderDetail = value; } }
    public int IdParte { get { return idParte; } set { idParte = value; } }
    public string DocumentNumber { get { return documentNumber; } set { documentNumber = value; } }
    public int IdReleaseDetail { get { return idReleaseDetail; } set { idReleaseDetail = value; } }
    public int IdOrder { get { return idOrder; } set { idOrder = value; } }

    
    /// <summary>
    /// These nullable ids start as null, while the plain int ids further down start at -1.
    /// </summary>
    private Nullable<int> idOperationData = default(Nullable<int>);
    private DateTime modifiedDate;
    private bool blocked = false;
    private Nullable<int> idDocument = default(Nullable<int>);
    /// <summary>
    /// There is no initializer, so this holds the enum's zero value until DocumentType or
    /// StringDocumentType is assigned.
    /// </summary>
    private DocumentGeneralType documentType;
    private Nullable<int> idExceptionBlocked = default(Nullable<int>);
    private string stringDocumentType = string.Empty;
    private string remark = string.Empty;
    private string loginModified = string.Empty;
    /// <summary>
    /// This starts as null until something sets it, so code that reads OperationDetail must handle
    /// a missing detail.
    /// </summary>
    private OperationDetailClass operationDetail;
    private int idPurchaseOrderDetail = -1;
    private int idParte = -1;
    private string documentNumber = string.Empty;
    private int idReleaseDetail = -1;
    private int idOrder = -1;
  }
}
