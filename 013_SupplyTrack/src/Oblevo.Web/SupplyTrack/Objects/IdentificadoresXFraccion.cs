/*
 * Holds one record that links an IdIdentificador to an IdFraccion, along with text values and
 * optional references, as plain get/set properties with no checks. It has no base class and no key
 * attribute, and it mixes plain ints, which read 0 until set, with nullable ints that can hold
 * null.
 */
using System;
using IBatisNet.DataMapper;
namespace SupplyTrack.Objects
{
    public class IdentificadoresXFraccion
    {
        private int _IdIdentificadorXFraccion;
        public int IdIdentificadorXFraccion { get { return _IdIdentificadorXFraccion; } set { _IdIdentificadorXFraccion = value; } }
        private int _IdIdentificador;
        public int IdIdentificador { get { return _IdIdentificador; } set { _IdIdentificador = value; } }
        private int _IdFraccion;
        public int IdFraccion { get { return _IdFraccion; } set { _IdFraccion = value; } }
        /// <summary>
        /// A Char that is never set reads '\0'.
        /// </summary>
        private Char _Origin;
        public Char Origin { get { return _Origin; } set { _Origin = value; } }
        /// <summary>
        /// Nullable, so null can stand for no value here, unlike IdIdentificador and IdFraccion,
        /// which read 0.
        /// </summary>
        private int? _IdProcessingFile;
        public int? IdProcessingFile { get { return _IdProcessingFile; } set { _IdProcessingFile = value; } }
        private int? _IdClavePedimento;
        public int? IdClavePedimento { get { return _IdClavePedimento; } set { _IdClavePedimento = value; } }
        private string _TipoOperacion;
        public string TipoOperacion { get { return _TipoOperacion; } set { _TipoOperacion = value; } }
        /// <summary>
        /// The three complement strings are independent and stay null until set.
        /// </summary>
        private string _Complemento1;
        public string Complemento1 { get { return _Complemento1; } set { _Complemento1 = value; } }
        private string _Complemento2;
        public string Complemento2 { get { return _Complemento2; } set { _Complemento2 = value; } }
        private string _Complemento3;
        public string Complemento3 { get { return _Complemento3; } set { _Complemento3 = value; } }
        /// <summary>
        /// Stored beside IdFraccion, with nothing to keep the text and the id consistent.
        /// </summary>
        private string _Fraccion;
        public string Fraccion { get { return _Fraccion; } set { _Fraccion = value; } }
        private string _ClaveIdentificador;
        public string ClaveIdentificador { get { return _ClaveIdentificador; } set { _ClaveIdentificador = value; } }
        /// <summary>
        /// A plain int, so it reads 0 until set, unlike the two nullable ids above.
        /// </summary>
        private int _IdPrepedimento;
        public int IdPrepedimento { get { return _IdPrepedimento; } set { _IdPrepedimento = value; } }
    }
}
