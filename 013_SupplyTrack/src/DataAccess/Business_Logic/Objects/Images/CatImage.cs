namespace SupplyTrack.Objects {
  /// <summary>
  /// Catalago de imagenes
  /// </summary>
  public class CatImage : Catalog
  {

    protected int idDocumento = -1;

    /// <summary>
    /// Contenido del documento
    /// </summary>
    public byte[] Documento
    {
      set { documento = value; }
      get { return documento; }
    }

    protected int idTipoDocumento = -1;

    /// <summary>
    /// Returns document id
    /// </summary>
    public int IdDocumento
    {
      get { return idDocumento > 0 ? idDocumento : -1; }
      set { idDocumento = value; }
    }

    /// <summary>
    /// Returns document type id
    /// </summary>
    public int IdTipoDocumento
    {
      get { return idTipoDocumento > 0 ? idTipoDocumento : -1; }
      set { idTipoDocumento = value; }
    }

    protected string archivo = string.Empty;    
  
    /// <summary>
    /// Returns or sets file
    /// </summary>
    public string Archivo
    {
      get { return archivo; }
      set { archivo = value; }
    }

    protected byte[] documento = null;

    public CatImage()
    {
    }
  }
}
