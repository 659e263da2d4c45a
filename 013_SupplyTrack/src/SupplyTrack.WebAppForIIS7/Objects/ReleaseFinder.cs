/*
 * Holds a set of criteria values for releases and their related records. Apart from defaults and a
 * few accessors that adjust values, it has no behaviour of its own. Unset values follow fixed
 * conventions: -1 for integer ids, null for nullable flags, chars and numbers, and an empty string
 * for most text. The four date-range properties turn a stored null into DateTime.MinValue on read
 * and MinValue back into null on write. The Culture setter keeps only a two-letter prefix, and two
 * id getters collapse non-positive values to -1.
 */
namespace SupplyTrack.Objects
{
  #region Usings

  using System;

  #endregion

  public class ReleaseFinder
  {
    #region Constructors and Destructors

    /// <summary>
    /// Field initializers run before this body, so the protected fields already hold their sentinel
    /// values here; the body only sets the auto-properties.
    /// </summary>
    public ReleaseFinder()
    {
      this.OrderConfirmation = null;
      this.OrderAuthorization = null;
      this.OrderRejection = null;
      this.ShipmentAuthorization = null;
      this.ShipmentConfirmation = null;
      this.ShipmentRejection = null;
      // AllDetails starts true and WithoutConfirmations false, so a new instance differs from a
      // default-initialized one for these two flags.
      this.AllDetails = true;
      this.WithoutConfirmations = false;
      // The two detail-status strings start empty rather than null, so code reading them can call
      // string members without a null check.
      this.DetailStatusOrder = string.Empty;
      this.DetailStatusShipment = string.Empty;
      this.Number = string.Empty;
    }

    #endregion

    #region Properties

    /// <summary>
    /// The six order and shipment flags use bool?, so null can stand for "not set" apart from true
    /// or false; the constructor leaves all six null.
    /// </summary>
    public bool? OrderConfirmation { get; set; }

    public bool? OrderRejection { get; set; }

    public bool? OrderAuthorization { get; set; }

    public bool? ShipmentConfirmation { get; set; }

    public bool? ShipmentRejection { get; set; }

    public bool? ShipmentAuthorization { get; set; }

    public string DetailStatusOrder { get; set; }

    public string DetailStatusShipment { get; set; }

    public bool AllDetails { get; set; }

    public bool WithoutConfirmations { get; set; }

    public string Number { get; set; }

    #endregion

    #region Protected Fields

    /// <summary>
    /// Every int id in this block starts at -1 as its unset value, each nullable field starts null,
    /// each string starts empty and lastRelease starts false.
    /// </summary>
    protected int idCompany = -1;
    protected string releaseNumber = string.Empty;
    protected DateTime ? initialDate = null;
    protected DateTime ? endDate = null;
    protected int idSupplierLocation = -1;
    protected int idCustomerLocation = -1;
    protected int idOriginLocation = -1;
    protected int idDestinationLocation = -1;
    protected int idOrder = -1;
    protected int idPartModel = -1;
    protected int idIncoterm = -1;
    protected DateTime ? initialEventDate = null;
    protected DateTime ? endEventDate = null;
    protected bool? withBalance = null;
    protected int idCargoRelease = -1;
    protected int idDestinationLocationCargoRelease = -1;
    protected int idPackingList = -1;
    protected int idYMSReception = -1;
    protected string culture = string.Empty;
    protected string login = string.Empty;
    protected int idOrderDetail = -1;
    protected int idRelease = -1;
    protected char? type = null;
    protected int idBL = -1;
    protected int idPackageContent = -1;
    protected int idPreviousRelease = -1;
    protected int idWWithdrawal = -1;
    protected bool? pendingForWMS = null;
    protected bool? yMSPendingForWMS = null;
    protected int idCargoReleaseDetail = -1;
    protected bool ? crossDocking = null;
    protected int idReleaseDetail = -1;
    protected bool lastRelease = false;
    protected bool? isInvoiceRelease = null;
    protected int idInvoiceDetail = -1;
    protected int idSupplier = -1;
    protected char? confirmedStatus = null;
    protected bool? status = null;
    protected bool? confirmed = null;
    protected int idSupplierPart = -1;
    protected string supplierNumber = string.Empty;
    protected string partNumber = string.Empty;
    protected int? transaction = null;

    #endregion

    #region Properties

    /// <summary>
    /// Unlike the id fields, Transaction uses int? with null as its unset value, so -1 is an
    /// ordinary value here.
    /// </summary>
    public int? Transaction
    {
      get { return this.transaction; }
      set { this.transaction = value; }
    }

    public string PartNumber
    {
      get { return this.partNumber; }
      set { this.partNumber = value; }
    }

    public string SupplierNumber
    {
      get { return this.supplierNumber; }
      set { this.supplierNumber = value; }
    }


    #region Get's

    public int IdInvoiceDetail
    {
      get { return this.idInvoiceDetail; }
      set { this.idInvoiceDetail = value; }
    }

    public bool? IsInvoiceRelease
    {
      get { return this.isInvoiceRelease; }
      set { this.isInvoiceRelease = value; }
    }

    /// <summary>
    /// LastRelease is a plain bool, so it cannot express an unset state and reads false until
    /// assigned.
    /// </summary>
    public bool LastRelease
    {
      get { return this.lastRelease; }
      set { this.lastRelease = value; }
    }

    public int IdReleaseDetail
    {
      // The getter reports any non-positive stored id as -1, so stored 0 or -5 read back as -1 and
      // stored 7 reads back as 7; the setter stores the raw value unchanged.
      get { return (this.idReleaseDetail > 0 ? this.idReleaseDetail : -1); }
      set { this.idReleaseDetail = value; }
    }

    public bool? YMSPendingForWMS
    {
      get { return this.yMSPendingForWMS; }
      set { this.yMSPendingForWMS = value; }
    }

    public bool? PendingForWMS
    {
      get { return this.pendingForWMS; }
      set { this.pendingForWMS = value; }
    }

    public int IdWWithdrawal
    {
      get { return this.idWWithdrawal; }
      set { this.idWWithdrawal = value; }
    }

    public int IdPreviousRelease
    {
      // Same normalization as IdReleaseDetail: a stored 0 reads back as -1.
      get { return (this.idPreviousRelease > 0 ? this.idPreviousRelease : -1); }
      set { this.idPreviousRelease = value; }
    }

    public int IdPackageContent
    {
      get { return this.idPackageContent; }
      set { this.idPackageContent = value; }
    }

    public int IdBL
    {
      get { return this.idBL; }
      set { this.idBL = value; }
    }

    public char? Type
    {
      get { return this.type; }
      set { this.type = value; }
    }

    public int IdRelease
    {
      get { return this.idRelease; }
      set { this.idRelease = value; }
    }

    public int IdOrderDetail
    {
      get { return this.idOrderDetail; }
      set { this.idOrderDetail = value; }
    }

    public string Login
    {
      get { return this.login; }
      set { this.login = value; }
    }

    public string Culture
    {
      get { return this.culture; }
      // Only the first two characters are kept: "es-MX" becomes "es" and "en" stays "en", while a
      // single character or an empty string stores empty. A null value throws
      // NullReferenceException when Length is read.
      set { this.culture = (value.Length > 1 ? value.Substring(0, 2) : string.Empty); }
    }

    public int IdPackingList
    {
      get { return this.idPackingList; }
      set { this.idPackingList = value; }
    }

    public int IdDestinationLocationCargoRelease
    {
      get { return this.idDestinationLocationCargoRelease; }
      set { this.idDestinationLocationCargoRelease = value; }
    }

    public int IdCargoRelease
    {
      get { return this.idCargoRelease; }
      set { this.idCargoRelease = value; }
    }

    public bool? WithBalance
    {
      get { return this.withBalance; }
      set { this.withBalance = value; }
    }

    public DateTime? EndEventDate
    {
      // The getter never returns null: an unset date reads as DateTime.MinValue, so HasValue on
      // the property is always true and callers must compare against MinValue to detect "not set".
      get
      {
        if (!this.endEventDate.HasValue)
          return DateTime.MinValue;
        else
          return this.endEventDate;
      }
      set
      {
        // Assigning MinValue stores null. Assigning null also stores null, because null never
        // equals MinValue and the else branch copies it. Either way the getter then returns
        // MinValue.
        if (value == DateTime.MinValue)
          this.endEventDate = null;
        else
          this.endEventDate = value;
      }
    }

    /// <summary>
    /// Same null and DateTime.MinValue mapping as EndEventDate.
    /// </summary>
    public DateTime? InitialEventDate
    {
      get
      {
        if (!this.initialEventDate.HasValue)
          return DateTime.MinValue;
        else
          return this.initialEventDate;
      }
      set
      {
        if (value == DateTime.MinValue)
          this.initialEventDate = null;
        else
          this.initialEventDate = value;
      }
    }

    public int IdOrder
    {
      get { return this.idOrder; }
      set { this.idOrder = value; }
    }

    public int IdDestinationLocation
    {
      get { return this.idDestinationLocation; }
      set { this.idDestinationLocation = value; }
    }

    public int IdOriginLocation
    {
      get { return this.idOriginLocation; }
      set { this.idOriginLocation = value; }
    }

    public int IdCustomerLocation
    {
      get { return this.idCustomerLocation; }
      set { this.idCustomerLocation = value; }
    }

    public int IdSupplierLocation
    {
      get { return this.idSupplierLocation; }
      set { this.idSupplierLocation = value; }
    }

    public int IdSupplier
    {
      get { return this.idSupplier; }
      set { this.idSupplier = value; }
    }

    /// <summary>
    /// Same null and DateTime.MinValue mapping as EndEventDate. Setting EndDate to MinValue clears
    /// the stored date.
    /// </summary>
    public DateTime? EndDate
    {
      get
      {
        if (!this.endDate.HasValue)
          return DateTime.MinValue;
        else
          return this.endDate;
      }
      set
      {
        if (value == DateTime.MinValue)
          this.endDate = null;
        else
          this.endDate = value;
      }
    }

    /// <summary>
    /// Same mapping as EndDate, so an unset InitialDate and an explicit MinValue cannot be told
    /// apart on read.
    /// </summary>
    public DateTime? InitialDate
    {
      get
      {
        if (!this.initialDate.HasValue)
          return DateTime.MinValue;
        else
          return this.initialDate;
      }
      set
      {
        if (value == DateTime.MinValue)
          this.initialDate = null;
        else
          this.initialDate = value;
      }
    }

    public string ReleaseNumber
    {
      get { return this.releaseNumber; }
      set { this.releaseNumber = value; }
    }

    public int IdSupplierPart
    {
      get { return this.idSupplierPart; }
      set { this.idSupplierPart = value; }
    }

    public int IdCompany
    {
      get { return this.idCompany; }
      set { this.idCompany = value; }
    }

    public int IdIncoterm
    {
      get { return this.idIncoterm; }
      set { this.idIncoterm = value; }
    }

    public int IdPartModel
    {
      get { return this.idPartModel; }
      set { this.idPartModel = value; }
    }

    public int IdYMSReception
    {
      get { return this.idYMSReception; }
      set { this.idYMSReception = value; }
    }

    public int IdCargoReleaseDetail
    {
      get { return this.idCargoReleaseDetail; }
      set { this.idCargoReleaseDetail = value; }
    }

    public bool? CrossDocking
    {
      get { return this.crossDocking; }
      set { this.crossDocking = value; }
    }

    public char? ConfirmedStatus
    {
      get { return this.confirmedStatus; }
      set { this.confirmedStatus = value; }
    }

    public bool? Status
    {
      get { return this.status; }
      set { this.status = value; }
    }

    public bool? Confirmed
    {
      get { return this.confirmed; }
      set { this.confirmed = value; }
    }

    /// <summary>
    /// The erptransfernumber backing field has no initializer, so this property reads null until
    /// set, unlike the other string criteria, which start empty.
    /// </summary>
    public string ERPTransferNumber
    {
      get { return this.erptransfernumber; }
      set { this.erptransfernumber = value; }
    }

    /// <summary>
    /// ERPTransferDate passes values through without the MinValue mapping, so an unset value reads
    /// as null here.
    /// </summary>
    public DateTime? ERPTransferDate
    {
      get { return this.erptransferdate; }
      set { this.erptransferdate = value; }
    }

    protected string erptransfernumber;
    protected DateTime? erptransferdate;
    #endregion

    #endregion

    /// <summary>
    /// ToDate and FromDate are plain auto-properties with no MinValue mapping and no link to
    /// InitialDate, EndDate or the event-date pair; each keeps its own value.
    /// </summary>
    public DateTime? ToDate { get; set; }

    public DateTime? FromDate { get; set; }
  }
}
