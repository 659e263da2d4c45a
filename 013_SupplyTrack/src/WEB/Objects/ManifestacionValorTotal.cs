/*
 * Holds a decimal total, four ids and two strings as get/set properties over private fields. The
 * constructor is empty, so numbers start at 0 and strings start as null, and nothing is checked.
 */
namespace SupplyTrack.Objects
{
    public class ManifestacionValorTotal
    {
        #region Declaration
        private int _idManifestacionValorTotal;
        private int _idManifestacionValor;
        private int _idProveedor;
        /// <summary>
        /// A decimal, so amounts keep exact base-10 digits; the default is 0.
        /// </summary>
        private decimal _total;
        private string _totalLetra;
        private int _idMoneda;
        private string _total_ProveedorRazonSocial;
        #endregion

        #region Constructors
        public ManifestacionValorTotal()
        {
        }
        #endregion

        #region Properties

        public int IdManifestacionValorTotal
        {
            get { return _idManifestacionValorTotal; }
            set { _idManifestacionValorTotal = value; }
        }


        public int IdManifestacionValor
        {
            get { return _idManifestacionValor; }
            set { _idManifestacionValor = value; }
        }


        public int IdProveedor
        {
            get { return _idProveedor; }
            set { _idProveedor = value; }
        }



        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Stored apart from Total: setting Total leaves this string unchanged, so the caller must
        /// set both.
        /// </summary>
        public string TotalLetra
        {
            get { return _totalLetra; }
            set { _totalLetra = value; }
        }

        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }



        /// <summary>
        /// A plain string filled in by the caller; it is not derived from IdProveedor.
        /// </summary>
        public string Total_ProveedorRazonSocial
        {
            get { return _total_ProveedorRazonSocial; }
            set { _total_ProveedorRazonSocial = value; }
        }

        #endregion
    }
}
