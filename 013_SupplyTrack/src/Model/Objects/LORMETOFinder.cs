using System;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;



namespace SupplyTrack.Objects
{
    #region Clase LORMETOFinder

    /// <summary>
    /// Clase para parámetros de búsqueda LORMETO
    /// </summary>
    public  class LORMETOFinder
    {

        #region Campos

        /// <summary>
        /// Campo Id del detalle de recepción buscado
        /// </summary>
        protected int idReceptionDetail = -1;

        /// <summary>
        /// Campo Id del identificador de paquete buscado
        /// </summary>
        protected int idPackageIdentifier = -1;

        /// <summary>
        /// Campo Id del detalle de packing list buscado
        /// </summary>
        protected int idPackingListDetail = -1;

        /// <summary>
        /// Campo Cultura que indica el idioma del valor buscado
        /// </summary>
        protected string culture = string.Empty;

        /// <summary>
        /// Campo que asigna el número de serie
        /// </summary>
        protected int idSerialNumber = -1;
        /// <summary>
        ///  Campo que determina las búsquedas con forward del dato ingresado
        /// </summary>
        protected Nullable<bool> forward = null;
        #endregion

        #region Propiedades
        /// <summary>
        /// Propiedad que accesa el campo idSerialNumber
        /// </summary>
        public int IdSerialNumber
        {
            get { return idSerialNumber; }
            set { idSerialNumber = value; }
        }
        /// <summary>
        /// Propiedad que accesa el campo forward
        /// </summary>
        public Nullable<bool> Forward
        {
            get { return forward; }
            set { forward = value; }
        }
        /// <summary>
        /// Propiedad que accesa el campo culture
        /// </summary>
        public string Culture
        {
            get { return culture; }
            set
            {
                if (value.Length > 1)
                {
                    culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else
                {
                    culture = "";
                }
            }
        }

        /// <summary>
        /// Propiedad que accesa el campo idReceptionDetail
        /// </summary>
        public int IdReceptionDetail
        {
            get { return idReceptionDetail; }
            set { idReceptionDetail = value; }
        }

        /// <summary>
        /// Propiedad que accesa el campo idPackageIdentifier
        /// </summary>
        public int IdPackageIdentifier
        {
            get { return idPackageIdentifier; }
            set { idPackageIdentifier = value; }
        }


        /// <summary>
        /// Propiedad que accesa el campo idPackingListDetail
        /// </summary>
        public int IdPackingListDetail
        {
            get { return idPackingListDetail; }
            set { idPackingListDetail = value; }
        }

        #endregion

    }
    #endregion
}
