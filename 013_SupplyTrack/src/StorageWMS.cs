/*
 * Represents a WMS storage row for the ST_StorageWMS table. It ties a quantity to a reception
 * detail, package, serial number, packing list detail, location and status, and to the cargo
 * release or withdrawal detail it may belong to. Id getters turn zero or negative values into -1,
 * IdStorageWMS is the key property, and Date never reads as null.
 */
using System;
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
     [SupplyTrackTable("ST_StorageWMS")]
     public class StorageWMS : Generic
     {
	    protected int idReceptionDetail = -1;
	    protected int idPackageIdentifier = -1;
	    protected int idSerialNumber = -1;
	    protected int idPackingListDetail = -1;
	    protected int idWMSLocation = -1;
	    protected int idBLPackage = -1;
	    protected decimal quantity = 0;
	    protected int idLocation = -1;
	    protected DateTime? date = null;
	    /// <summary>
	    /// Login starts as an empty string but has no null guard, so a null set through the
	    /// property reads back as null.
	    /// </summary>
	    protected string login = string.Empty;
	    protected int idStorageWMS = -1;
	    /// <summary>
	    /// InStock starts at -1, not 0 like Quantity, and its getter returns the value unchanged,
	    /// so -1 can be read back as is.
	    /// </summary>
	    protected decimal inStock = -1;
	    protected int idStorageWMSP = -1;
	    protected int idStatusWMS = -1;
        protected int idCargoReleaseDetail = -1;
        protected int idWWithdrawalDetail = -1;

        public int IdWWithdrawalDetail
        {
            get { return this.idWWithdrawalDetail > 0 ? this.idWWithdrawalDetail : -1; }
            set { this.idWWithdrawalDetail = value; }
        }

        public int IdCargoReleaseDetail
        {
            get { return this.idCargoReleaseDetail > 0 ? this.idCargoReleaseDetail : -1; }
            set { this.idCargoReleaseDetail = value; }
        }

	    public int IdPackageIdentifier
     	{
		    get	{ return this.idPackageIdentifier > 0 ?  this.idPackageIdentifier : -1;}
		    set	{ this.idPackageIdentifier = value; }
     	}

	    public int IdSerialNumber
     	{
		    get	{ return this.idSerialNumber > 0 ?  this.idSerialNumber : -1;}
		    set	{ this.idSerialNumber = value; }
     	}


	    public int IdPackingListDetail
     	{
		    get	{ return this.idPackingListDetail > 0 ?  this.idPackingListDetail : -1;}
		    set	{ this.idPackingListDetail = value; }
     	}


	    public int IdWMSLocation
     	{
		    get	{ return this.idWMSLocation > 0 ?  this.idWMSLocation : -1;}
		    set	{ this.idWMSLocation = value; }
     	}


	    public decimal Quantity
     	{
		    get	{ return this.quantity;}
		    set	{ this.quantity = value; }
     	}


	    public int IdLocation
     	{
		    get	{ return this.idLocation > 0 ?  this.idLocation : -1;}
		    set	{ this.idLocation = value; }
     	}


	    public int IdBLPackage
     	{
		    get	{ return this.idBLPackage > 0 ?  this.idBLPackage : -1;}
		    set	{ this.idBLPackage = value; }
     	}


	    public DateTime? Date
     	{
		    // A null date reads back as DateTime.MinValue, so callers always get a value even when
		    // none was stored.
		    get	{ return this.date.HasValue ?  this.date : DateTime.MinValue;}
		    // The setter stores MinValue as null, so setting either MinValue or null leaves the
		    // field empty, and the getter then returns MinValue.
		    set	{ this.date = (value == DateTime.MinValue ? null : value); }
     	}


	    public string Login
     	{
		    get	{ return this.login;}
		    set	{ this.login = value; }
     	}


	    [KeyProperty] public int IdStorageWMS
     	{
		    get	{ return this.idStorageWMS > 0 ?  this.idStorageWMS : -1;}
		    set	{ this.idStorageWMS = value; }
     	}

        public decimal InStock
        {
            // No mapping here: any stored value, negative included, comes back as set.
            get { return this.inStock; }
            set { this.inStock = value; }
        }


        public int IdStorageWMSP
        {
            // Follows the same rule as the other ids: a stored 0 reads back as -1.
            get { return this.idStorageWMSP > 0 ? this.idStorageWMSP : -1; }
            set { this.idStorageWMSP = value; }
        }


        public int IdStatusWMS
        {
            get { return this.idStatusWMS > 0 ? this.idStatusWMS : -1; }
            set { this.idStatusWMS = value; }
        }

	    public int IdReceptionDetail
     	{
		    get	{ return this.idReceptionDetail > 0 ?  this.idReceptionDetail : -1;}
		    set	{ this.idReceptionDetail = value; }
     	}
    }
}
