/*
 * Search criteria for fiscal addresses: nine string fields for street, exterior and interior
 * numbers, colonia, municipality, state, country, postal code and type, each exposed through a
 * plain property. Every field starts as String.Empty, and the setters store whatever they receive,
 * including null, with no trimming or checks.
 */
using System;
using System.Xml.Serialization;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
namespace SupplyTrack.Objects
{
    public class UbicacionFiscalFinder
    {
        /// <summary>
        /// Initialised to String.Empty rather than null, so the getters return an empty string
        /// until a caller assigns something else.
        /// </summary>
        protected string calle = String.Empty;
        protected string noExterior = String.Empty;
        protected string noInterior = String.Empty;
        protected string colonia = String.Empty;
        protected string municipio = String.Empty;
        protected string estado = String.Empty;
        protected string pais = String.Empty;
        protected string codigoPostal = String.Empty;
        protected string tipo = String.Empty;

        #region Constructors
        /// <summary>
        /// Finder to UbicacionFiscal
        /// </summary>
        public UbicacionFiscalFinder()
        {

        }
        #endregion
        #region Properties

        /// <summary>
        /// Tipo
        /// </summary>
        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
        /// <summary>
        /// Calle
        /// </summary>
        public string Calle
        {
            get { return calle; }
            set { calle = value; }
        }
        /// <summary>
        /// No. exterior
        /// </summary>
        public string NoExterior
        {
            // The number is held as a string, so values containing letters or ranges are accepted
            // as given.
            get { return noExterior; }
            set { noExterior = value; }
        }
        /// <summary>
        /// No. interior
        /// </summary>
        public string NoInterior
        {
            get { return noInterior; }
            set { noInterior = value; }
        }
        /// <summary>
        /// Colonia
        /// </summary>
        public string Colonia
        {
            get { return colonia; }
            set { colonia = value; }
        }
        /// <summary>
        /// Municipio
        /// </summary>
        public string Municipio
        {
            get { return municipio; }
            set { municipio = value; }
        }
        /// <summary>
        /// Estado
        /// </summary>
        public string Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        /// <summary>
        /// Pais
        /// </summary>
        public string Pais
        {
            get { return pais; }
            set { pais = value; }
        }
        /// <summary>
        /// codigo postal
        /// </summary>
        public string CodigoPostal
        {
            // The postal code is kept as text, so leading zeros are preserved.
            get { return codigoPostal; }
            set { codigoPostal = value; }
        }
        #endregion
    }
}
