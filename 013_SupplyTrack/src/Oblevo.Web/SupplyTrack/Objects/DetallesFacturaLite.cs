/*
 * Holds one flat record of identifiers, codes, descriptions, weights, quantities and amounts as
 * read-write properties, each a get/set pair over its own private field with no checks,
 * conversions or computed values. Nothing ties the values together: setting PrecioUnitario or
 * CantidadUMC leaves Importe and Total unchanged, so whoever fills the object must supply every
 * figure. Unlike DocumentaryAudit and InvoiceMerchandiseTrafico, it has no base class and marks no
 * key property.
 */
using IBatisNet.DataMapper;
namespace SupplyTrack.Objects
{
    public class DetallesFacturaLite
    {
        /// <summary>
        /// The int identifiers read 0 until set, so an unassigned id cannot be told apart from an
        /// assigned 0.
        /// </summary>
        private int _IdFactura;
        public int IdFactura { get { return _IdFactura; } set { _IdFactura = value; } }
        private int _IdDetalleFactura;
        public int IdDetalleFactura { get { return _IdDetalleFactura; } set { _IdDetalleFactura = value; } }
        /// <summary>
        /// Reads false until set.
        /// </summary>
        private bool _Hazmat;
        public bool Hazmat { get { return _Hazmat; } set { _Hazmat = value; } }
        private int _Item;
        public int Item { get { return _Item; } set { _Item = value; } }
        private int _IdOrdenCompra;
        public int IdOrdenCompra { get { return _IdOrdenCompra; } set { _IdOrdenCompra = value; } }
        /// <summary>
        /// The string fields stay null until set, and the getters return null as they are.
        /// </summary>
        private string _NumeroOrdenCompra;
        public string NumeroOrdenCompra { get { return _NumeroOrdenCompra; } set { _NumeroOrdenCompra = value; } }
        private string _Fraccion;
        public string Fraccion { get { return _Fraccion; } set { _Fraccion = value; } }
        private string _USFraccion;
        public string USFraccion { get { return _USFraccion; } set { _USFraccion = value; } }
        private string _UMT;
        public string UMT { get { return _UMT; } set { _UMT = value; } }
        private int _IdParte;
        public int IdParte { get { return _IdParte; } set { _IdParte = value; } }
        private string _NumeroParteCompania;
        public string NumeroParteCompania { get { return _NumeroParteCompania; } set { _NumeroParteCompania = value; } }
        private string _Descripcion;
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; } }
        private string _DescripcionEN;
        public string DescripcionEN { get { return _DescripcionEN; } set { _DescripcionEN = value; } }
        /// <summary>
        /// The two weights are stored separately, and nothing checks NetWeight against TotalWeight.
        /// </summary>
        private decimal _TotalWeight;
        public decimal TotalWeight { get { return _TotalWeight; } set { _TotalWeight = value; } }
        private decimal _NetWeight;
        public decimal NetWeight { get { return _NetWeight; } set { _NetWeight = value; } }
        private decimal _CantidadUMC;
        public decimal CantidadUMC { get { return _CantidadUMC; } set { _CantidadUMC = value; } }
        private string _UMC;
        public string UMC { get { return _UMC; } set { _UMC = value; } }
        private decimal _Impuesto;
        public decimal Impuesto { get { return _Impuesto; } set { _Impuesto = value; } }
        private decimal _PrecioUnitario;
        public decimal PrecioUnitario { get { return _PrecioUnitario; } set { _PrecioUnitario = value; } }
        private decimal _Importe;
        public decimal Importe { get { return _Importe; } set { _Importe = value; } }
        private decimal _ValorAgregadoUnitario;
        public decimal ValorAgregadoUnitario { get { return _ValorAgregadoUnitario; } set { _ValorAgregadoUnitario = value; } }
        private decimal _Total;
        public decimal Total { get { return _Total; } set { _Total = value; } }
        /// <summary>
        /// Stored apart from CantidadUMC, with no conversion between the two quantities.
        /// </summary>
        private decimal _CantidadUMT;
        public decimal CantidadUMT { get { return _CantidadUMT; } set { _CantidadUMT = value; } }
    }
}
