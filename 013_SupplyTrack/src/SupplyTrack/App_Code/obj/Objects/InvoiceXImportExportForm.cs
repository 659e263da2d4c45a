/*
 * Links an invoice to an import/export form as a plain mutable record of two ids, creation and
 * modification timestamps, an origin character and a processing file id, each exposed through a
 * get/set property with no validation or computation.
 */
namespace SupplyTrack.Objects
{
  using System;

  public class InvoiceXImportExportForm
  {
    /// <summary>
    /// No field has an initializer, so a new instance holds 0 for every id, DateTime.MinValue for
    /// both dates and '\0' for origin until assigned.
    /// </summary>
    private int idInvoiceXImportExportForm;
    private int idInvoice;
    private int idImportExportForm;
    private DateTime fechaCreacion;
    private DateTime fechaModificacion;
    private char origin;
    private int processingFileId;

    public int IdInvoiceXImportExportForm
    {
      get { return this.idInvoiceXImportExportForm; }
      set { this.idInvoiceXImportExportForm = value; }
    }

    public int IdInvoice
    {
      get { return this.idInvoice; }
      set { this.idInvoice = value; }
    }

    public int IdImportExportForm
    {
      get { return this.idImportExportForm; }
      set { this.idImportExportForm = value; }
    }

    public DateTime FechaCreacion
    {
      get { return this.fechaCreacion; }
      set { this.fechaCreacion = value; }
    }

    public DateTime FechaModificacion
    {
      get { return this.fechaModificacion; }
      set { this.fechaModificacion = value; }
    }

    public char Origin
    {
      get { return this.origin; }
      set { this.origin = value; }
    }
    
    /// <summary>
    /// The property name differs from its backing field processingFileId, but both refer to the
    /// same value.
    /// </summary>
    public int IdProcessingFile
    {
      get { return this.processingFileId; }
      set { this.processingFileId = value; }
    }
  }
}
