/*
 * Holds a numbered range from InitialFolio to FinalFolio with its series, approval year, number
 * and dates, plus one Folio value and its InvoiceDate. Every property reads and writes a protected
 * backing field with no checks, so derived classes can also set the fields directly.
 */
using System;
using System.Web;

namespace SupplyTrack.Objects
{
  public class FoliosCFD
  {
    public DateTime InvoiceDate { get { return invoiceDate; } set { invoiceDate = value; } }
    public int Folio { get { return folio; } set { folio = value; } }

    public int IdFoliosCFD { get { return idFoliosCFD; } set { idFoliosCFD = value; } }
    public int IdCompany { get { return idCompany; } set { idCompany = value; } }
    public int IdEntidad { get { return idEntidad; } set { idEntidad = value; } }
    public int InitialFolio { get { return initialFolio; } set { initialFolio = value; } }
    public int FinalFolio { get { return finalfolio; } set { finalfolio = value; } }
    public string Serie { get { return serie; } set { serie = value; } }
    public DateTime ApprovalDate { get { return approvalDate; } set { approvalDate = value; } }
    public int ApprovalYear { get { return approvalYear; } set { approvalYear = value; } }
    public int ApprovalNumber { get { return approvalNumber; } set { approvalNumber = value; } }
    public DateTime Vigencia { get { return vigencia; } set { vigencia = value; } }
    public string RazonSocial { get { return razonSocial; } set { razonSocial = value; } }


    /// <summary>
    /// Integer fields start at -1 rather than 0, so an id or folio that was never assigned can be
    /// told apart from a real zero; strings start empty rather than null.
    /// </summary>
    protected int idFoliosCFD = -1;
    protected int idCompany = -1;
    protected int idEntidad = -1;
    protected int initialFolio = -1;
    protected int finalfolio = -1;
    protected string serie = string.Empty;
    /// <summary>
    /// Both of these dates default to the moment the object is constructed, not to
    /// DateTime.MinValue.
    /// </summary>
    protected DateTime approvalDate = DateTime.Now;
    protected int approvalYear = -1;
    protected int approvalNumber = -1;
    protected DateTime vigencia = DateTime.Now;
    protected string razonSocial = string.Empty;

    protected int folio = -1;
    /// <summary>
    /// Unlike the other dates, invoiceDate has no initializer, so it stays DateTime.MinValue until
    /// it is set.
    /// </summary>
    protected DateTime invoiceDate;
  }
}
