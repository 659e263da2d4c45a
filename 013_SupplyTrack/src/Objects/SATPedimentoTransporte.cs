/*
 * Plain data holder with two integer ids and seven string fields. Each field is exposed through a
 * get/set property that reads or writes its backing field directly, with no validation.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for SATPedimentoTransporte
    /// </summary>
    public class SATPedimentoTransporte
    {
        /// <summary>
        /// Both ids default to 0, so an unset id cannot be told apart from an explicit zero.
        /// </summary>
        private int _IdSATPedimento;
        private int _IdSATPedimentoTransporte;
        /// <summary>
        /// String fields are null until assigned, and the setters also accept null or empty values,
        /// so readers must handle both.
        /// </summary>
        private string _RfcTransportista;
        private string _CurpTransportista;
        private string _NombreTransportista;
        private string _ClavePaisTransporte;
        private string _IdentificadorTransporte;
        private string _DomicilioTransportista;
        private string _Candados;

        public int IdSATPedimento
        {
            get { return _IdSATPedimento; }
            set { _IdSATPedimento = value; }
        }
        public int IdSATPedimentoTransporte
        {
            get { return _IdSATPedimentoTransporte; }
            set { _IdSATPedimentoTransporte = value; }
        }
        public string RfcTransportista
        {
            get { return _RfcTransportista; }
            set { _RfcTransportista = value; }
        }
        public string CurpTransportista
        {
            get { return _CurpTransportista; }
            set { _CurpTransportista = value; }
        }
        public string NombreTransportista
        {
            get { return _NombreTransportista; }
            set { _NombreTransportista = value; }
        }
        public string ClavePaisTransporte
        {
            get { return _ClavePaisTransporte; }
            set { _ClavePaisTransporte = value; }
        }
        public string IdentificadorTransporte
        {
            get { return _IdentificadorTransporte; }
            set { _IdentificadorTransporte = value; }
        }
        public string DomicilioTransportista
        {
            get { return _DomicilioTransportista; }
            set { _DomicilioTransportista = value; }
        }
        /// <summary>
        /// Candados is kept as one string; nothing here splits or parses it.
        /// </summary>
        public string Candados
        {
            get { return _Candados; }
            set { _Candados = value; }
        }
    }
}
