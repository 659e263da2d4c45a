/*
 * Holds one recipient entry of a SAT pedimento: two integer ids, one for the pedimento and one for
 * the recipient, plus name, tax identifier and address parts. Every property reads and writes its
 * backing field directly, with no checks or conversion, so null or empty strings pass through
 * unchanged.
 */
namespace SupplyTrack.Objects
{
    public class SATPedimentoDestinatario
    {
        /// <summary>
        /// The id fields are plain ints and read 0 until assigned.
        /// </summary>
        private int _idSATPedimento;
        private int _idSATPedimentoDestinatario;
        private string _Nombre;
        private string _IdentificadorFiscal;
        private string _Calle;
        private string _NumeroInterior;
        private string _NumeroExterior;
        /// <summary>
        /// The postal code is kept as a string, so leading zeros survive. For example, "01000"
        /// stays "01000", where an int would become 1000.
        /// </summary>
        private string _CodigoPostal;
        private string _CiudadMunicipio;
        /// <summary>
        /// The state and country keys are stored as given, with no format check.
        /// </summary>
        private string _ClaveEntidadFederativa;
        private string _ClavePais;

        public int IdSATPedimento { get { return _idSATPedimento; } set { _idSATPedimento = value; } }
        public int IdSATPedimentoDestinatario { get { return _idSATPedimentoDestinatario; } set { _idSATPedimentoDestinatario = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string IdentificadorFiscal { get { return _IdentificadorFiscal; } set { _IdentificadorFiscal = value; } }
        public string Calle { get { return _Calle; } set { _Calle = value; } }
        public string NumeroInterior { get { return _NumeroInterior; } set { _NumeroInterior = value; } }
        public string NumeroExterior { get { return _NumeroExterior; } set { _NumeroExterior = value; } }
        public string CodigoPostal { get { return _CodigoPostal; } set { _CodigoPostal = value; } }
        public string CiudadMunicipio { get { return _CiudadMunicipio; } set { _CiudadMunicipio = value; } }
        public string ClaveEntidadFederativa { get { return _ClaveEntidadFederativa; } set { _ClaveEntidadFederativa = value; } }
        public string ClavePais { get { return _ClavePais; } set { _ClavePais = value; } }
    }
}
