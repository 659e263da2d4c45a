/*
 * Holds one incrementable entry tied to a record by IdMVInformacionCove: two nullable type ids, an
 * erogation date, an amount, a currency id and exchange rate, an importer flag, timestamps and
 * text fields for type, currency and ClaveA22. It derives from Generic and marks
 * IdMVIncrementables with KeyProperty. Every member is a plain get/set over a protected field with
 * no validation, so Importe and TipoCambio are stored independently and nothing here combines
 * them.
 */
namespace SupplyTrack.Objects
{
  using System;

  public class MVIncrementables : Generic
  {
    /// <summary>
    /// Both integer ids start at -1, as IdTipoMoneda does, so an unassigned reference reads as -1
    /// rather than 0.
    /// </summary>
    protected int idMVIncrementables = -1;
    protected int idMVInformacionCove = -1;
    /// <summary>
    /// Unlike the other ids, the two type ids are nullable and start null, so callers must check
    /// HasValue before reading Value.
    /// </summary>
    protected Nullable<int> idTipoIncrementable = null;
    protected Nullable<int> idTipoIncrementableML = null;
    /// <summary>
    /// FechaErogacion, CreatedDateML and ModifiedDateML all default to the local time at
    /// construction rather than to DateTime.MinValue.
    /// </summary>
    protected DateTime fechaErogacion = DateTime.Now;
    protected decimal importe = 0;
    protected int idTipoMoneda = -1;
    /// <summary>
    /// Starts at zero, so multiplying Importe by TipoCambio on an object whose rate was never set
    /// gives 0.
    /// </summary>
    protected decimal tipoCambio = 0;
    protected bool acargoImportador = false;
    protected System.DateTime createdDateML = System.DateTime.Now;
    protected System.DateTime modifiedDateML = System.DateTime.Now;
    /// <summary>
    /// These three strings start empty rather than null.
    /// </summary>
    protected string tipoIncrementable = String.Empty;
    protected string tipoMoneda = String.Empty;
    protected string claveA22 = String.Empty;



    public MVIncrementables()
    {
    }

    [KeyProperty]
    public int IdMVIncrementables
    {
      get { return this.idMVIncrementables; }
      set { this.idMVIncrementables = value; }
    }

    public int IdMVInformacionCove
    {
      get { return this.idMVInformacionCove; }
      set { this.idMVInformacionCove = value; }
    }

    public Nullable<int> IdTipoIncrementable
    {
      get { return this.idTipoIncrementable; }
      set { this.idTipoIncrementable = value; }
    }

    public Nullable<int> IdTipoIncrementableML
    {
      get { return this.idTipoIncrementableML; }
      set { this.idTipoIncrementableML = value; }
    }

    public DateTime FechaErogacion
    {
      get { return this.fechaErogacion; }
      set { this.fechaErogacion = value; }
    }

    public decimal Importe
    {
      get { return this.importe; }
      set { this.importe = value; }
    }

    public int IdTipoMoneda
    {
      get { return this.idTipoMoneda; }
      set { this.idTipoMoneda = value; }
    }

    public decimal TipoCambio
    {
      get { return this.tipoCambio; }
      set { this.tipoCambio = value; }
    }

    /// <summary>
    /// The property name starts lower-case and differs in case from its backing field
    /// acargoImportador.
    /// </summary>
    public bool aCargoImportador
    {
      get { return this.acargoImportador; }
      set { this.acargoImportador = value; }
    }

    public System.DateTime CreatedDateML
    {
      get { return this.createdDateML; }
      set { this.createdDateML = value; }
    }

    public System.DateTime ModifiedDateML
    {
      get { return this.modifiedDateML; }
      set { this.modifiedDateML = value; }
    }
    
    public string TipoIncrementable
    {
      get { return this.tipoIncrementable; }
      set { this.tipoIncrementable = value; }
    }

    public string TipoMoneda
    {
      get { return this.tipoMoneda; }
      set { this.tipoMoneda = value; }
    }

    public string ClaveA22
    {
      get { return this.claveA22; }
      set { this.claveA22 = value; }
    }
    
  }
}
