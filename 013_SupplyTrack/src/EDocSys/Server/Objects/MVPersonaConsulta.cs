/*
 * Holds one record as get/set properties over protected fields, derives from Generic and tags
 * IdMVPersonaConsulta with KeyPropertyAttribute.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objecto de negocio: MVPersonaConsulta
    /// </summary>    
    public class MVPersonaConsulta : Generic
    {
        #region Miembros

        /// <summary>
        /// All three Int32 ids start at -1 instead of 0, and RFC and Nombre start null, so a new
        /// instance has no text and ids of -1 until they are assigned.
        /// </summary>
        protected Int32 idMVPersonaConsulta = -1;
        protected Int32 idNManifestacionValor = -1;
        protected String rfc = null;
        protected String nombre = null;
        protected Int32 idMVTipoFigura = -1;
        /// <summary>
        /// Both dates read DateTime.Now in local time when the object is constructed, and nothing
        /// here updates them later; a caller that edits the record has to set ModifiedDateML
        /// itself.
        /// </summary>
        protected DateTime createdDateML = DateTime.Now;
        protected DateTime modifiedDateML = DateTime.Now;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>
        [KeyPropertyAttribute()]
        public Int32 IdMVPersonaConsulta
        {
            get { return idMVPersonaConsulta; }
            set { idMVPersonaConsulta = value; }
        }
        public Int32 IdNManifestacionValor
        {
            get { return idNManifestacionValor; }
            set { idNManifestacionValor = value; }
        }
        public String RFC
        {
            get { return rfc; }
            set { rfc = value; }
        }
        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        public Int32 IdMVTipoFigura
        {
            get { return idMVTipoFigura; }
            set { idMVTipoFigura = value; }
        }
        public DateTime CreatedDateML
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
