/*
 * Holds one set of values as get/set properties over protected fields, derives from Generic and
 * marks IdMVInformacionCove with KeyPropertyAttribute. Required ids are plain Int32 starting at
 * -1, optional ids and amounts are Nullable and start null, Cove starts null, and both audit dates
 * take DateTime.Now at construction. IdNManifestacionValor is also carried by MVPersonaConsulta,
 * and MVPrecioPagado carries an IdMVInformacionCove matching this type's key name.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objecto de negocio: MVInformacionCove
    /// </summary>   
    public class MVInformacionCove : Generic
    {
        #region Miembros

        protected Int32 idMVInformacionCove = -1;
        protected Int32 idNManifestacionValor = -1;
        protected String cove = null;
        /// <summary>
        /// The Nullable&lt;Int32&gt; fields start null, so HasValue is false until a caller assigns
        /// one. Reading .Value before then throws InvalidOperationException, while
        /// GetValueOrDefault() returns 0.
        /// </summary>
        protected Nullable<Int32> idFactura = null;
        protected Nullable<Int32> idMetodoValoracion = null;
        protected Nullable<Int32> idMVINCOTERM = null;
        protected DateTime modifiedDateML = DateTime.Now;
        protected DateTime createdDateML = DateTime.Now;

        /// <summary>
        /// ExisteVinculacion is a plain bool starting false, so unlike the nullable fields below it
        /// cannot express an unknown state.
        /// </summary>
        protected bool existeVinculacion = false;
        protected Nullable<Int32> idProveedor = null;
        /// <summary>
        /// Total and TotalDolares are Nullable&lt;Decimal&gt;: null means no amount was assigned,
        /// which is distinct from 0m, so a caller summing them must choose how to treat null.
        /// </summary>
        protected Nullable<Decimal> total = null;
        protected Nullable<Decimal> totalDolares = null;
        protected Nullable<Int32> idMoneda = null;

        /// <summary>
        /// idMVINCOTERMCOVE is a second nullable id separate from idMVINCOTERM; the two fields are
        /// independent, and setting one does not change the other.
        /// </summary>
        protected Nullable<Int32> idMVINCOTERMCOVE = null;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>
        [KeyPropertyAttribute()]
        public Int32 IdMVInformacionCove
        {
            get { return idMVInformacionCove; }
            set { idMVInformacionCove = value; }
        }
        public Int32 IdNManifestacionValor
        {
            get { return idNManifestacionValor; }
            set { idNManifestacionValor = value; }
        }
        public String Cove
        {
            get { return cove; }
            set { cove = value; }
        }
        public Nullable<Int32> IdFactura
        {
            get { return idFactura; }
            set { idFactura = value; }
        }
        public Nullable<Int32> IdMetodoValoracion
        {
            get { return idMetodoValoracion; }
            set { idMetodoValoracion = value; }
        }
        public Nullable<Int32> IdMVINCOTERM
        {
            get { return idMVINCOTERM; }
            set { idMVINCOTERM = value; }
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

        public bool ExisteVinculacion
        {
            get { return existeVinculacion; }
            set { existeVinculacion = value; }
        }
        public Nullable<Int32> IdProveedor
        {
            get { return idProveedor; }
            set { idProveedor = value; }
        }
        public Nullable<Decimal> Total
        {
            get { return total; }
            set { total = value; }
        }
        public Nullable<Decimal> TotalDolares
        {
            get { return totalDolares; }
            set { totalDolares = value; }
        }
        public Nullable<Int32> IdMoneda
        {
            get { return idMoneda; }
            set { idMoneda = value; }
        }
        
        public Nullable<Int32> IdMVINCOTERMCOVE
        {
            get { return idMVINCOTERMCOVE; }
            set { idMVINCOTERMCOVE = value; }
        }
        
        #endregion
    }
}
