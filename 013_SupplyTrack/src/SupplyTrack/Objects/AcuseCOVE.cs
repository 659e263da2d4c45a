/*
 * Data holder for an acknowledgement record tied to an invoice through IdFactura. Each public
 * property reads and writes its own private field with no validation or conversion. FechaRegistro
 * is the only nullable date, so it stays null until assigned, while FechaModificacion holds
 * DateTime.MinValue until set. The string fields start as null rather than empty.
 */
using System;

namespace SupplyTrack.Objects 
{
    /// <summary>
    /// Clase del acuse de la COVE
    /// </summary>
    public class AcuseCOVE
    {
        /// <summary>
        /// The record's own key, separate from the invoice id it points to.
        /// </summary>
        private int _IdAcuseCOVE;
        private int _IdFactura;
        private string _NumeroCOVE;
        private string _Adenda;
        /// <summary>
        /// Nullable, so an unset registration date can be told apart from a real one.
        /// </summary>
        private Nullable<DateTime> _FechaRegistro;
        private string _SelloDigital;
        private string _CadenaOriginal;
        private string _RFCsolicitante;
        private string _Solicitante;
        private string _Leyenda;
        /// <summary>
        /// The class sets neither this date nor UsuarioModificacion itself; callers have to assign
        /// them.
        /// </summary>
        private DateTime _FechaModificacion;
        private string _UsuarioModificacion;

        
        #region Propiedades

        public int IdAcuseCOVE
        {
            get { return _IdAcuseCOVE; }
            set { _IdAcuseCOVE = value; }
        }

        public int IdFactura
        {
            get { return _IdFactura; }
            set { _IdFactura = value; }
        }

        public string NumeroCOVE
        {
            get { return _NumeroCOVE; }
            set { _NumeroCOVE = value; }
        }

        public string Adenda
        {
            get { return _Adenda; }
            set { _Adenda = value; }
        }

        public Nullable<DateTime> FechaRegistro
        {
            get { return _FechaRegistro; }
            set { _FechaRegistro = value; }
        }

        public string SelloDigital
        {
            get { return _SelloDigital; }
            set { _SelloDigital = value; }
        }

        public string CadenaOriginal
        {
            get { return _CadenaOriginal; }
            set { _CadenaOriginal = value; }
        }

        public string RFCsolicitante
        {
            get { return _RFCsolicitante; }
            set { _RFCsolicitante = value; }
        }

        public string Solicitante
        {
            get { return _Solicitante; }
            set { _Solicitante = value; }
        }

        public string Leyenda
        {
            get { return _Leyenda; }
            set { _Leyenda = value; }
        }

        public DateTime FechaModificacion
        {
            get { return _FechaModificacion; }
            set { _FechaModificacion = value; }
        }

        public string UsuarioModificacion
        {
            get { return _UsuarioModificacion; }
            set { _UsuarioModificacion = value; }
        }
        #endregion
    }
}
