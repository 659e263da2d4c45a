/*
 * Holds the values of one record for the table named ST_Tabuladores in its
 * SupplyTrackTableAttribute, as plain get/set properties over protected fields with no checks
 * between fields. Each id starts at -1, each text at an empty string and each number at 0, so an
 * id that was never assigned reads as -1 rather than 0. The cost and surcharge lists start empty
 * rather than null. TipoRango is the only setter that changes its input, keeping just "P" or "F".
 * The class is marked Serializable, so every field, the two lists included, goes with the object
 * when it is serialized.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Represents a SupplyTrack Tabulador
    /// </summary>
    [SupplyTrackTableAttribute("ST_Tabuladores")]
    [Serializable]
    public class Tabulador : Generic
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Tabulador class.
        /// </summary>
        public Tabulador()
        {
        }
        #endregion

        #region Attributes

        /// <summary>
        /// Every id here defaults to -1 instead of the int default 0, so code testing for an unset
        /// id on this object has to compare against -1.
        /// </summary>
        protected int idTabulador = -1;
        protected int idRutaLogistica = -1;
        protected int idEntidad = -1;
        protected int idProveedorTransporte = -1;
        protected int idEquipo = -1;
        protected int idTipoCarga = -1;
        protected int idUC = -1;
        protected int idTipoRuta = -1;
        protected int idServicio = -1;
        /// <summary>
        /// Transit time is a bare double, with its unit kept separately in uMTiempo; nothing here
        /// converts between units, so the number only means something together with that unit
        /// string.
        /// </summary>
        protected double tiempoTransito = 0;
        protected String uMTiempo = String.Empty;
        protected int idMoneda = -1;
        protected int idContrato = -1;
        protected double montoMinimo = 0;
        protected String numReferencia = String.Empty;
        /// <summary>
        /// valida and activo have no initializer, so they start false; fecha starts at
        /// DateTime.MinValue, the default for DateTime, since it is not nullable.
        /// </summary>
        protected bool valida;
        protected DateTime fecha;
        protected bool activo;
        protected string creadoPor = string.Empty;
        //others
        protected string tipoRango = String.Empty;
        protected string entidad = String.Empty;
        protected int idTipoUnidadMedida = -1;
        protected int idTipoTransporte = -1;
        protected string tipoTransporte = String.Empty;
        protected string numeroRuta = String.Empty;
        protected string tipoEquipo = String.Empty;
        protected string moneda = String.Empty;
        /// <summary>
        /// Starts as an empty list, so a new instance can be looped over without a null check,
        /// though the Costos setter can still replace it with null.
        /// </summary>
        protected IList<CostoTabulador> costos = new List<CostoTabulador>();
        protected string proveedor = String.Empty;
        #region GlobalToTalmeRo
        protected string origin = string.Empty;
        protected string destination = string.Empty;
        protected IList<CargoExtraTabulador> surcharges = new List<CargoExtraTabulador>();
        /// <summary>
        /// Distance is decimal while TiempoTransito and MontoMinimo are double, so arithmetic that
        /// mixes them needs an explicit cast.
        /// </summary>
        protected decimal distance = 0;
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// IdTabulador is the only property in this class carrying KeyPropertyAttribute.
        /// </summary>
        [KeyPropertyAttribute]
        public int IdTabulador
        {
            get { return idTabulador; }
            set { idTabulador = value; }
        }
        public int IdRutaLogistica
        {
            get { return idRutaLogistica; }
            set { idRutaLogistica = value; }
        }

        public int IdEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }


        public int IdProveedorTransporte
        {
            get { return idProveedorTransporte; }
            set { idProveedorTransporte = value; }
        }


        public int IdEquipo
        {
            get { return idEquipo; }
            set { idEquipo = value; }
        }


        public int IdTipoCarga
        {
            get { return idTipoCarga; }
            set { idTipoCarga = value; }
        }


        public int IdUC
        {
            get { return idUC; }
            set { idUC = value; }
        }


        public int IdTipoRuta
        {
            get { return idTipoRuta; }
            set { idTipoRuta = value; }
        }


        public int IdServicio
        {
            get { return idServicio; }
            set { idServicio = value; }
        }


        public double TiempoTransito
        {
            get { return tiempoTransito; }
            set { tiempoTransito = value; }
        }


        public string UMTiempo
        {
            get { return uMTiempo; }
            set { uMTiempo = value; }
        }


        public int IdMoneda
        {
            get { return idMoneda; }
            set { idMoneda = value; }
        }


        public int IdContrato
        {
            get { return idContrato; }
            set { idContrato = value; }
        }


        public double MontoMinimo
        {
            get { return montoMinimo; }
            set { montoMinimo = value; }
        }


        public string NumReferencia
        {
            get { return numReferencia; }
            set { numReferencia = value; }
        }
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        /// <summary>
        /// Any value other than exactly "P" or "F" is stored as an empty string. For example "p", "
        /// P" and null all become String.Empty, while "F" is kept, because string != compares
        /// case-sensitively and character by character.
        /// </summary>
        public string TipoRango
        {
            get { return tipoRango; }
            set { tipoRango = ((value != "P") && (value != "F")) ? String.Empty : value; }
        }
        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }
        public bool Valida
        {
            get { return valida; }
            set { valida = value; }
        }
        public string CreadoPor
        {
            get { return creadoPor; }
            set { creadoPor = value; }
        }
        public string TipoTransporte
        {
            get { return tipoTransporte; }
            set { tipoTransporte = value; }
        }
        public string NumeroRuta
        {
            get { return numeroRuta; }
            set { numeroRuta = value; }
        }
        public string TipoEquipo
        {
            get { return tipoEquipo; }
            set { tipoEquipo = value; }
        }
        public string Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }
        /// <summary>
        /// The setter keeps the given list reference as it is, so the caller and this object then
        /// share one list, and null is accepted.
        /// </summary>
        public IList<CostoTabulador> Costos
        {
            get { return costos; }
            set { costos = value; }
        }
        public string Origin
        {
            get
            {
                return origin;
            }
            set
            {
                origin = value;
            }
        }
        public string Destination
        {
            get
            {
                return destination;
            }
            set
            {
                destination = value;
            }
        }

        public string Entidad
        {
            get { return entidad; }
            set { entidad = value; }
        }

        public int IdTipoUnidadMedida
        {
            get { return idTipoUnidadMedida; }
            set { idTipoUnidadMedida = value; }
        }
        public int IdTipoTransporte
        {
            get { return idTipoTransporte; }
            set { idTipoTransporte = value; }
        }
        public string Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; }
        }
        #region GlobalToTalmeRo
        /// <summary>
        /// Works like Costos: the assigned list is kept by reference, so later changes made through
        /// either side are seen by both.
        /// </summary>
        public IList<CargoExtraTabulador> Surcharges
        {
            get
            {
                return surcharges;
            }
            set
            {
                surcharges = value;
            }
        }
        public decimal Distance
        {
            get
            {
                return distance;
            }
            set
            {
                distance = value;
            }
        }
        #endregion
        #endregion
    }
}
