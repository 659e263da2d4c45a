/*
 * Links a supplier part id to a line id under its own id, and each property stores and returns its
 * value as given.
 */
namespace SupplyTrack.Objects
{
    #region ParteXProveedorXLinea
    /// <summary>
    /// ParteXProveedorXLinea
    /// </summary>  
    public class ParteXProveedorXLinea
    {
        #region Definicion de propiedades	
        public int IdParteXProveedorXLinea
        {
            get { return idParteXProveedorXLinea; }
            set { idParteXProveedorXLinea = value; }
        }
        public int IdParteProveedor
        {
            get { return idParteProveedor; }
            set { idParteProveedor = value; }
        }
        public int IdLine
        {
            get { return idLine; }
            set { idLine = value; }
        }
        
        #endregion

        #region Variables locales	

        /// <summary>
        /// All three ids start at -1 and the getters do not normalize, so a stored 0 reads back as
        /// 0 and callers must tell the two apart themselves.
        /// </summary>
        protected int idParteXProveedorXLinea = -1;
        protected int idParteProveedor = -1;
        protected int idLine = -1;

        #endregion

        #region Constructores	

        // Constructor sin parametros (necesario para serializacion a objeto ligero)
        public ParteXProveedorXLinea() { }

        #endregion

    }
    #endregion
}
