/*
 * Carries three ids and five number strings (company, company part, supplier, supplier part and
 * location) as plain search values, with no normalization in any setter.
 */
namespace SupplyTrack.Objects
{
    public class WarehouseXParteXProveedorFinder
    {        
        /// <summary>
        /// Ids default to -1, but the setters store any value, so a caller that sets 0 reads back
        /// 0, not -1.
        /// </summary>
        protected int idWarehouseXParteXProveedor = -1;        
        protected int idParteProveedor = -1;
        protected int idWarehouse = -1;        
        /// <summary>
        /// The number fields start as empty strings, not null, and stay that way until a caller
        /// assigns something else, null included.
        /// </summary>
        protected string locationNumber = string.Empty;
        protected string companyPartNumber = string.Empty;
        protected string companyNumber = string.Empty;
        protected string supplierNumber = string.Empty;                
        protected string supplierPartNumber = string.Empty;        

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
