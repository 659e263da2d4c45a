/*
 * Plain data record linked to a SATPartida through IdSATPartida. Each property reads and writes
 * its own private field with no validation or conversion. Its date and decimal values are nullable
 * so they can be left unset.
 */
using System;
using SupplyTrack.Objects;
namespace SupplyTrack.Objects
{
    public class SATPartidaCuentaAduanera
    {
        /// <summary>
        /// Both ids are plain ints, so they read 0 until assigned.
        /// </summary>
        private int _idSATPartida;
        private int _idSATPartidaCuentaAduanera;
        /// <summary>
        /// The string fields start as null, not empty, unless a caller sets them.
        /// </summary>
        private string _claveInstitucionEmisora;
        private string _numeroCuenta;
        private string _folioConstancia;
        /// <summary>
        /// FechaConstancia is nullable, so an unset date stays null instead of DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _fechaConstancia;
        private string _claveTipoCuenta;
        private string _claveGarantia;
        /// <summary>
        /// The four decimal values are nullable too, so null is kept apart from an explicit 0.
        /// </summary>
        private Nullable<decimal> _valorUnitarioTitulo;
        private Nullable<decimal> _totalGarantia;
        private Nullable<decimal> _cantidadUMC;
        private Nullable<decimal> _titulosAsignados;
        /// <summary>
        /// Each property below passes straight through to its own field; setting one never changes
        /// another.
        /// </summary>
        public int IdSATPartida
        {
            get { return _idSATPartida; }
            set { _idSATPartida = value; }
        }
        public int IdSATPartidaCuentaAduanera
        {
            get { return _idSATPartidaCuentaAduanera; }
            set { _idSATPartidaCuentaAduanera = value; }
        }
        public string ClaveInstitucionEmisora
        {
            get { return _claveInstitucionEmisora; }
            set { _claveInstitucionEmisora = value; }
        }
        public string NumeroCuenta
        {
            get { return _numeroCuenta; }
            set { _numeroCuenta = value; }
        }
        public string FolioConstancia
        {
            get { return _folioConstancia; }
            set { _folioConstancia = value; }
        }
        public Nullable<DateTime> FechaConstancia
        {
            get { return _fechaConstancia; }
            set { _fechaConstancia = value; }
        }
        public string ClaveTipoCuenta
        {
            get { return _claveTipoCuenta; }
            set { _claveTipoCuenta = value; }
        }
        public string ClaveGarantia
        {
            get { return _claveGarantia; }
            set { _claveGarantia = value; }
        }
        public Nullable<decimal> ValorUnitarioTitulo
        {
            get { return _valorUnitarioTitulo; }
            set { _valorUnitarioTitulo = value; }
        }
        public Nullable<decimal> TotalGarantia
        {
            get { return _totalGarantia; }
            set { _totalGarantia = value; }
        }
        public Nullable<decimal> CantidadUMC
        {
            get { return _cantidadUMC; }
            set { _cantidadUMC = value; }
        }
        public Nullable<decimal> TitulosAsignados
        {
            get { return _titulosAsignados; }
            set { _titulosAsignados = value; }
        }
    }
}
