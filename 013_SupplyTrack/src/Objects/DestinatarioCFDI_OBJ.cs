/*
 * Holds three integer values as plain get/set properties, each backed by its own private field
 * with no checks, so each value reads as zero until a caller sets it.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    public class DestinatarioCFDI_OBJ
    {

        #region Private Variables

        private int _IdDestinatarioCFDI;
        private int _IdComercioExterior;
        private int _identidad;

        #endregion

        #region Public Properties

        public int IdDestinatarioCFDI

        {
            get { return _IdDestinatarioCFDI; }
            set { _IdDestinatarioCFDI = value; }
        }

        public int IdComercioExterior

        {
            get { return _IdComercioExterior; }
            set { _IdComercioExterior = value; }
        }

        /// <summary>
        /// Unlike the other two properties, this name starts in lowercase, and C# callers must use
        /// that exact casing.
        /// </summary>
        public int identidad

        {
            get { return _identidad; }
            set { _identidad = value; }
        }

        #endregion
    }
}
