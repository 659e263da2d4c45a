/*
 * Carries a retention's name and description as two strings, either left empty or copied from a
 * CatRetention's Name and Description.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    [Serializable]
	public class Retention_OBRILIO
    {

        #region Propiedades
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        #endregion

        #region Campos
        protected string nombre = string.Empty;        
        protected string descripcion = string.Empty;
        #endregion

        #region Constructores
        public Retention_OBRILIO()
        {
            nombre = string.Empty;
            descripcion = string.Empty;
        }
        /// <summary>
        /// Reads retention.Name and retention.Description directly, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public Retention_OBRILIO(CatRetention retention)
        {
            nombre = retention.Name;
            descripcion = retention.Description;
        }
        #endregion

	}	
}
