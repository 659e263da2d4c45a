/*
 * Holds one container entry of a SAT pedimento: the pedimento's id, the entry's own id, and the
 * container number and type key as strings.
 */
namespace SupplyTrack.Objects
{
    public class SATPedimentoContenedor
    {
        /// <summary>
        /// Both id fields are plain ints and read 0 until set.
        /// </summary>
        private int _idSATPedimento;
        private int _idSATPedimentoContenedor;
        private string _NumeroContenedor;
        private string _ClaveTipoContenedor;

        public int IdSATPedimento { get { return _idSATPedimento; } set { _idSATPedimento = value; } }
        public int IdSATPedimentoContenedor { get { return _idSATPedimentoContenedor; } set { _idSATPedimentoContenedor = value; } }
        public string NumeroContenedor { get { return _NumeroContenedor; } set { _NumeroContenedor = value; } }
        public string ClaveTipoContenedor { get { return _ClaveTipoContenedor; } set { _ClaveTipoContenedor = value; } }
    }
}
