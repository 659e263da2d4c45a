using System; 
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Clase que describe la vista de SettledinventoryCustomers, representa un registro de Devolucion de calendarios y sus propiedades de consulta
    /// </summary>
    public class CustomerInventorySettlingView : CustomerInventorySettling
    {
        #region Properties

        /// <summary>
        /// Obtiene o establece el Identificador de la devolucion del calendario al cliente
        /// </summary>
        public int IdSalesInvoice { get; set; }

        /// <summary>
        /// Obtiene o establece el Identificador del detalle de la devolucion del calendario al cliente que asociado
        /// </summary>
        public int IdInvoiceCustomer { get; set; }

        /// <summary>
        /// Obtiene o establece Numero de factura de la devoluicon del calendario
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Obtiene o establece Nombre del cliente para la devolucion del calendario
        /// </summary>
        public string InvoiceCustomerName { get; set; }

        /// <summary>
        /// Obtiene o establece Numero del cliente para la devolucion del calendario
        /// </summary>
        public string InvoiceCustomerNumber { get; set; }

        /// <summary>
        /// Obtiene o establece Fecha de la devolucion del calendario
        /// </summary>
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Obtiene o establece la cantidad de productos originales que se liquidan
        /// </summary>
        public double InvoiceQuantity { get; set; }

        /// <summary>
        /// Obtiene o establece la cantidad de productos actual que se liquidan
        /// </summary>
        public double InvoiceCurrentQuantity { get; set; }

        /// <summary>
        /// Obtiene o establece la cantidad de productos actual que se liquidan de la devolucion
        /// </summary>
        public double CurrentQuantity { get; set; }

        /// <summary>
        /// Obtiene o establece el Identificador de la unidad del calendario
        /// </summary>
        public int IdUnit { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre de la unidad del calendario
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Obtiene la url de la factura de venta
        /// </summary>
        public string InvoiceURL
        {
            get
            {
                return Tools.Urls.SalesInvoice_View(IdSalesInvoice);
            }
        }

        /// <summary>
        /// Obtiene la Fecha formateada al formato definido en español administrado en la carpeta Resources
        /// </summary>
        public string InvoiceDateText
        {
            get
            {
                return InvoiceDate.ToString(Resources.SupplyTrack.DateFormat);
            }
        }

        /// <summary>
        /// Obtiene la Cantidad concatenada con el nombre de la unidad
        /// </summary>
        public string SettledQuantityText
        {
            get
            {
                
                return SettledQuantity.ToString("0.000") + " " + UnitName;
            }
        }

        /// <summary>
        /// Obtiene la Cantidad de la factura original concatenada con el nombre de la unidad
        /// </summary>
        public string InvoiceQuantityText
        {
            get
            {
                
                return InvoiceQuantity.ToString("0.000") + " " + UnitName;
            }
        }
        /// <summary>
        /// Obtiene la Cantidad de la factura actual concatenada con el nombre de la unidad
        /// </summary>
        public string InvoiceCurrentQuantityText
        {
            get
            {
                
                return InvoiceCurrentQuantity.ToString("0.000") + " " + UnitName;
            }
        }
        /// <summary>
        /// Obtiene la Cantidad actual concatenada con el nombre de la unidad
        /// </summary>
        public string CurrentQuantityText
        {
            get
            {
                
                return CurrentQuantity.ToString("0.000") + " " + UnitName;
            }
        }
        #endregion
    }
}
