/*
 * Represents one reception package content row for the ST_RelReceptionPackageContent table. It
 * ties a reception to a BL package, a location, a package content and a WMS status, and carries
 * received, difference and justified quantities. The id getters report any zero or negative stored
 * value as -1, while the decimals and flags come back exactly as set. IdRelReceptionPackageContent
 * is the key property.
 */
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
     /// <summary>
     /// RelReceptionPackage
     /// </summary>     
     [SupplyTrackTable("ST_RelReceptionPackageContent")]
     public class RelReceptionPackageContent : Generic
     {
          #region Atributtes
          /// <summary>
          /// Identificador Almacen
          /// </summary>

          private int _IdStorehouse;

	    /// <summary>
	    /// These fields start at -1, 0 or false through their initializers; _IdStorehouse and
	    /// _Inspection are set by the constructor instead.
	    /// </summary>
	    protected int  idReception = -1;
	    protected int  idBLPackage = -1;
	    protected int  idYMSLocation = -1;
	    protected bool inEquipment = false;
	    protected int  idPackageContent = -1;
	    protected int  idStatusWMS = -1;
	    protected decimal receivedQuantity = 0;
	    protected decimal difference = 0;
	    protected int  idRelReceptionPackageContent = -1;
        protected decimal justifiedQuantity = 0; //Cantidad justificada para las discrepancias

	    protected bool _Inspection;
        #endregion


          #region Builders
          /// <summary>
          /// Builder Class RelReceptionPackageContent
          /// </summary>
          public RelReceptionPackageContent()
          {
               this._IdStorehouse = -1;
               this._Inspection = false;
          }
          #endregion

          #region Public Methods
          /// <summary>
          /// IdStorehouse
          /// </summary>
          public int IdStorehouse
          {
               // Unlike the other ids, IdStorehouse returns its stored value as is, so a 0 set
               // through the property reads back as 0.
               get { return _IdStorehouse; }
               set { _IdStorehouse = value; }
          }

        /// <summary>
        /// Inspection
        /// </summary>
        public bool Inspection
        {
          get { return _Inspection; }
          set { _Inspection = value; }
        }
	    public int IdReception
     	{
		    // For example, setting IdReception to 0 stores 0 but reads back -1; any positive value
		    // reads back unchanged.
		    get	{ return this.idReception > 0 ?  this.idReception : -1;}
		    set	{ this.idReception = value; }
     	}


	    public int IdBLPackage
     	{
		    get	{ return this.idBLPackage > 0 ?  this.idBLPackage : -1;}
		    set	{ this.idBLPackage = value; }
     	}


	    public int IdYMSLocation
     	{
		    get	{ return this.idYMSLocation > 0 ?  this.idYMSLocation : -1;}
		    set	{ this.idYMSLocation = value; }
     	}


	    public bool InEquipment
     	{
		    get	{ return this.inEquipment;}
		    set	{ this.inEquipment = value; }
     	}


	    public int IdPackageContent
     	{
		    get	{ return this.idPackageContent > 0 ?  this.idPackageContent : -1;}
		    set	{ this.idPackageContent = value; }
     	}


	    public int IdStatusWMS
     	{
		    get	{ return this.idStatusWMS > 0 ?  this.idStatusWMS : -1;}
		    set	{ this.idStatusWMS = value; }
     	}


	    public decimal ReceivedQuantity
     	{
		    get	{ return this.receivedQuantity;}
		    set	{ this.receivedQuantity = value; }
     	}


	    /// <summary>
	    /// Difference is stored as given; nothing here works it out from ReceivedQuantity.
	    /// </summary>
	    public decimal Difference
     	{
		    get	{ return this.difference;}
		    set	{ this.difference = value; }
     	}


	    /// <summary>
	    /// Marked as the key with the attribute's plain form, whereas RelCargoReleaseDestination
	    /// passes false to it.
	    /// </summary>
	    [KeyProperty] public int IdRelReceptionPackageContent
     	{
		    get	{ return this.idRelReceptionPackageContent > 0 ?  this.idRelReceptionPackageContent : -1;}
		    set	{ this.idRelReceptionPackageContent = value; }
     	}

        /// <summary>
        /// Defaults to 0 and, like the other quantities, has no range check.
        /// </summary>
        public decimal JustifiedQuantity
     	{
		    get	{ return this.justifiedQuantity;}
		    set	{ this.justifiedQuantity = value; }
     	}
          #endregion
     }
}
