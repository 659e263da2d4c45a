/*
 * Plain data holder for one response, with scalar values, nested objects and several lists, each a
 * private field behind a get/set property with no logic of its own. Nothing here validates,
 * converts or fills in defaults, so callers see exactly what was assigned.
 */
using System.Collections.Generic;
namespace SupplyTrack.Objects.AVCAPI.ResponseGetAVC {
    /// <summary>
    /// The lower-case, underscore-separated property names, not the field names, form the public
    /// shape, so renaming a property changes how any name-based mapping reaches it.
    /// </summary>
    public class ResponseGetAVC
    {
        /// <summary>
        /// List fields start as null, not empty, until a setter assigns them, so callers should
        /// check before iterating.
        /// </summary>
        private List<Peticione> _peticiones;
        public List<Peticione> peticiones { get => _peticiones; set => _peticiones=value; }
        private string _aduana;
        public string aduana { get => _aduana; set => _aduana=value; }
        /// <summary>
        /// Integer ids default to 0 when never set, which cannot be told apart from an assigned 0.
        /// </summary>
        private int _tipoOperacionId;
        public int tipo_operacion_id { get => _tipoOperacionId; set => _tipoOperacionId=value; }
        private int _modalidadCruceId;
        public int modalidad_cruce_id { get => _modalidadCruceId; set => _modalidadCruceId=value; }
        private string _tag;
        public string tag { get => _tag; set => _tag=value; }
        private string _numeroGafete;
        public string numero_gafete { get => _numeroGafete; set => _numeroGafete=value; }
        private int _tipoDocumentoId;
        public int tipo_documento_id { get => _tipoDocumentoId; set => _tipoDocumentoId=value; }
        private string _fastId;
        public string fast_id { get => _fastId; set => _fastId=value; }
        private string _datosAdicionales;
        public string datos_adicionales { get => _datosAdicionales; set => _datosAdicionales=value; }
        private string _autorizacion;
        public string autorizacion { get => _autorizacion; set => _autorizacion=value; }
        /// <summary>
        /// The setter stores the reference it is given, so later changes made through that object
        /// show up here too.
        /// </summary>
        private ConsolidacionCarga _consolidacionCarga;
        public ConsolidacionCarga consolidacion_carga { get => _consolidacionCarga; set => _consolidacionCarga=value; }
        private List<PedimentosAmericano> _pedimentosAmericanos;
        public List<PedimentosAmericano> pedimentos_americanos { get => _pedimentosAmericanos; set => _pedimentosAmericanos=value; }
        private DocumentosAduanales _documentosAduanales;
        public DocumentosAduanales documentos_aduanales { get => _documentosAduanales; set => _documentosAduanales=value; }
        /// <summary>
        /// Both dates are kept as raw strings; no parsing or format check happens here.
        /// </summary>
        private string _fechaEmision;
        public string fecha_emision { get => _fechaEmision; set => _fechaEmision=value; }
        private string _fechaVigencia;
        public string fecha_vigencia { get => _fechaVigencia; set => _fechaVigencia=value; }
        private string _estatusAvisoCruce;
        public string estatus_aviso_cruce { get => _estatusAvisoCruce; set => _estatusAvisoCruce=value; }
        private string _urlDetail;
        public string url_detail { get => _urlDetail; set => _urlDetail=value; }
        private List<Candado> _candados;
        public List<Candado> candados { get => _candados; set => _candados=value; }
        private List<ContenedoresCaja> _contenedoresCaja;
        public List<ContenedoresCaja> contenedores_caja { get => _contenedoresCaja; set => _contenedoresCaja=value; }
        private List<CartasPorte> _cartasPorte;
        public List<CartasPorte> cartas_porte { get => _cartasPorte; set => _cartasPorte=value; }
    }
}
