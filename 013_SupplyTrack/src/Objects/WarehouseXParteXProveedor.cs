/*
 * Holds one record that ties an IdParteProveedor to an IdWarehouse, with a location number and
 * four strings for company and supplier numbers and part numbers. Ids start at -1 and strings at
 * empty. Every property returns its field exactly as set, with no folding of non-positive ids. It
 * extends no base class and carries no KeyProperty attribute.
 */
using System;
using SupplyTrack.DAL;


namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for WarehouseXParteXProveedor.
	/// </summary>
	public class WarehouseXParteXProveedor
	{
		public WarehouseXParteXProveedor ()
		{
		}
		
		protected int idWarehouseXParteXProveedor = -1;
		protected int idParteProveedor = -1;
		protected int idWarehouse = -1;
		protected string locationNumber = String.Empty;
		protected string companyPartNumber = String.Empty;
		protected string companyNumber = String.Empty;
        protected string supplierNumber = String.Empty;
		protected string supplierPartNumber = String.Empty;


		#region Properties
		public string CompanyPartNumber
		{
			get { return companyPartNumber; }
			set { companyPartNumber = value; }
		}

		public string CompanyNumber
		{
			get { return companyNumber; }
			set { companyNumber = value; }
		} 

		public string SupplierNumber 
		{
			get { return supplierNumber; }
			set { supplierNumber = value; }
		} 

		public string SupplierPartNumber
		{
			get { return supplierPartNumber; }
			set { supplierPartNumber = value; }
		}


		public string LocationNumber
		{
			get { return locationNumber; }
			set { locationNumber = value; }
		}

		public int IdWarehouseXParteXProveedor 
		{
			get { return idWarehouseXParteXProveedor; }
			set { idWarehouseXParteXProveedor = value; }
		}

        #endregion 

        /// <summary>
        /// Sits outside the Properties region but behaves like the properties inside it, returning
        /// the id unchanged.
        /// </summary>
        public int IdWarehouse 
		{
			get { return idWarehouse; }
			set { idWarehouse = value; }
		}

		public int IdParteProveedor
		{
			get { return idParteProveedor; }
			set { idParteProveedor = value; }
		} 
	}
}
