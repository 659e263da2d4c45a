/*
 * Holds one detail description as a plain mutable record: a partida id, an item and a description,
 * each read and written through a matching property with no checks.
 */
namespace SupplyTrack.Objects
{
  public class DescripcionesDetallePrepedimento
  {
    /// <summary>
    /// Starts at -1 rather than 0, and both strings start empty, so a fresh instance returns no
    /// null until null is assigned.
    /// </summary>
    protected int idPartida = -1;
    protected string item = "";
    protected string descripcion = "";

    public DescripcionesDetallePrepedimento()
    {
    }

    public int IdPartida
        {
            get { return this.idPartida; }
            set { this.idPartida = value; }
        }

    public string Item
        {
            get { return this.item; }
            set { this.item = value; }
        }

    public string Descripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }
  }
}
