/*
 * Holds one row of values behind get/set properties, derives from Generic and tags IdMVINCOTERM
 * with KeyPropertyAttribute.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objecto de negocio: MVINCOTERM
    /// </summary>  
    public class MVINCOTERM : Generic
    {
        #region Miembros

        /// <summary>
        /// The id starts at -1 and the strings at String.Empty, so a new instance has no null text
        /// and an id that differs from 0.
        /// </summary>
        protected Int32 idMVINCOTERM = -1;
        protected String clave = String.Empty;
        protected String descripcion = String.Empty;
        protected Boolean active = false;
        /// <summary>
        /// Each DateTime.Now initialiser runs when the instance is constructed and reads the clock
        /// separately, so the two dates can differ by a few ticks. The created date is exposed
        /// through CreatedDate, not CreatedDateML.
        /// </summary>
        protected DateTime createdDateML = DateTime.Now;
        protected DateTime modifiedDateML = DateTime.Now;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>
        [KeyPropertyAttribute()]
        public Int32 IdMVINCOTERM
        {
            get { return idMVINCOTERM; }
            set { idMVINCOTERM = value; }
        }
        public String Clave
        {
            get { return clave; }
            set { clave = value; }
        }
        public String Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        public Boolean Active
        {
            get { return active; }
            set { active = value; }
        }
        public DateTime CreatedDate
        {
            get { return createdDateML; }
            set { createdDateML = value; }
        }
        public DateTime ModifiedDateML
        {
            get { return modifiedDateML; }
            set { modifiedDateML = value; }
        }

        #endregion
    }
}
