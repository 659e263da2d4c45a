/*
 * Default payment settings for one IdClave and TipoOperacion, with each property passing straight
 * through to its private field.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public partial class DefaultPaymentType
    {
        private int _idDefaultPaymentType;
        private int _idClave;
        private string _tipoOperacion;
        /// <summary>
        /// DTA, IGIIGE and IVA are nullable, so null stays distinct from 0 and all three start as
        /// null.
        /// </summary>
        private int? _dta;
        private int? _igi_ige;
        private int? _iva;
        public int IdDefaultPaymentType { get => _idDefaultPaymentType; set => _idDefaultPaymentType = value; }
        public int IdClave { get => _idClave; set => _idClave = value; }
        public string TipoOperacion { get => _tipoOperacion; set => _tipoOperacion = value; }
        public int? DTA { get => _dta; set => _dta = value; }
        public int? IGIIGE { get => _igi_ige; set => _igi_ige = value; }
        public int? IVA { get => _iva; set => _iva = value; }
    }
}
