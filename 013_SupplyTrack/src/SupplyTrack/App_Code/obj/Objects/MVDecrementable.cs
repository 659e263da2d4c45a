/*
 * Represents a decrementable entry keyed by an integer id, carrying a clave, a default
 * description, an active flag and created/modified timestamps, all as get/set properties over
 * protected fields with no validation; it derives from Generic.
 */
namespace SupplyTrack.Objects
{
  using System;

  public class MVDecrementable : Generic
  {
    /// <summary>
    /// The id starts at -1 rather than 0, the strings start empty and active starts false.
    /// </summary>
    protected int idMVDecrementable = -1;
    protected string clave = String.Empty;
    protected string descripcionDefault = String.Empty;
    protected bool active = false;
    /// <summary>
    /// Both dates take the local clock when each instance is built, so an object never filled from
    /// stored data still carries its construction time.
    /// </summary>
    protected System.DateTime createdDateML = System.DateTime.Now;
    protected System.DateTime modifiedDateML = System.DateTime.Now;

    public MVDecrementable()
    {
    }

    /// <summary>
    /// In this class only this property carries KeyProperty.
    /// </summary>
    [KeyProperty]
    public int IdMVDecrementable
    {
      get { return this.idMVDecrementable; }
      set { this.idMVDecrementable = value; }
    }

    public string Clave
    {
      get { return this.clave; }
      set { this.clave = value; }
    }

    public string DescripcionDefault
    {
      get { return this.descripcionDefault; }
      set { this.descripcionDefault = value; }
    }

    public bool Active
    {
      get { return this.active; }
      set { this.active = value; }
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
  }
}
