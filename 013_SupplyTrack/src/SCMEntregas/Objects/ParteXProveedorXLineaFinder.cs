/*
 * Holds three integer ids as plain get/set properties that all start at -1.
 */
namespace SupplyTrack.Objects
{
    public class ParteXProveedorXLineaFinder
    {

        public int IdParteXProveedorXLinea
        {
            get {return idParteXProveedorXLinea;}
            set {idParteXProveedorXLinea = value;}
        }

        public int IdParteProveedor
        {
            get {return idParteProveedor;}
            set {idParteProveedor = value;}
        }

        public int IdLine
        {
            get {return idLine;}
            set {idLine = value;}
        }

        /// <summary>
        /// The getters return these values unchanged, with no fold to -1.
        /// </summary>
        protected int idParteXProveedorXLinea = -1;
        protected int idParteProveedor = -1;
        protected int idLine = -1;

        public ParteXProveedorXLineaFinder()
        {
        }
    }
}
