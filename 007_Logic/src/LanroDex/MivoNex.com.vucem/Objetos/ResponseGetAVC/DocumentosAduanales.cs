namespace SupplyTrack.Objects.AVCAPI.ResponseGetAVC
{
    using System.Collections.Generic;


    using System.Xml.Serialization;

    public class Aga15
    {
        private string _folio;
        private string _mercancia;
        private string _nombre;
        private string _apellido_paterno;
        private string _apellido_materno;
        private string _otros;

        public string folio { get => _folio; set => _folio = value; }
        /// <summary>
        /// XE "mercancia" <para/>
        /// Obtiene o establece el valor de Mercancia.
        /// </summary>
        public string mercancia { get => _mercancia; set => _mercancia = value; }
        /// <summary>
        /// XE "nombre" <para/>
        /// Obtiene o establece el valor de Nombre.
        /// </summary>
        public string nombre { get => _nombre; set => _nombre = value; }
        /// <summary>
        /// XE "apellido_paterno" <para/>
        /// Obtiene o establece el valor de ApellidoPaterno.
        /// </summary>
        public string apellido_paterno { get => _apellido_paterno; set => _apellido_paterno = value; }
        /// <summary>
        /// XE "apellido_materno" <para/>
        /// Obtiene o establece el valor de ApellidoMaterno.
        /// </summary>
        public string apellido_materno { get => _apellido_materno; set => _apellido_materno = value; }
        /// <summary>
        /// XE "otros" <para/>
        /// Obtiene o establece el valor de Otros.
        /// </summary>
        public string otros { get => _otros; set => _otros = value; }
    }

    public class ArriboTransito
    {
        private string _aduana_inicio;
        private string _avc_inicio_transito;
        private Pedimentos _pedimentos;

        /// <summary>
        /// XE "aduana_inicio" <para/>
        /// Obtiene o establece el valor de AduanaInicio.
        /// </summary>
        public string aduana_inicio { get => _aduana_inicio; set => _aduana_inicio = value; }
        /// <summary>
        /// XE "avc_inicio_transito" <para/>
        /// Obtiene o establece el valor de AvcInicioTransito.
        /// </summary>
        public string avc_inicio_transito { get => _avc_inicio_transito; set => _avc_inicio_transito = value; }
        /// <summary>
        /// XE "pedimentos" <para/>
        /// Obtiene o establece el valor de Pedimentos.
        /// </summary>
        public Pedimentos pedimentos { get => _pedimentos; set => _pedimentos = value; }
    }

    public class AvisoElectronico
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private string _folio;
        private int _plazo_id;
        private int _consecutivo;
        private string _rfc;

        /// <summary>
        /// XE "autorizacion" <para/>
        /// Obtiene o establece el valor de Autorizacion.
        /// </summary>
        public string autorizacion { get => _autorizacion; set => _autorizacion = value; }
        /// <summary>
        /// XE "numero_pedimento" <para/>
        /// Obtiene o establece el valor de NumeroPedimento.
        /// </summary>
        public string numero_pedimento { get => _numero_pedimento; set => _numero_pedimento = value; }

        public string folio { get => _folio; set => _folio = value; }
        /// <summary>
        /// XE "plazo_id" <para/>
        /// Obtiene o establece el valor de PlazoId.
        /// </summary>
        public int plazo_id { get => _plazo_id; set => _plazo_id = value; }
        /// <summary>
        /// XE "consecutivo" <para/>
        /// Obtiene o establece el valor de Consecutivo.
        /// </summary>
        public int consecutivo { get => _consecutivo; set => _consecutivo = value; }
        /// <summary>
        /// XE "rfc" <para/>
        /// Obtiene o establece el valor de Rfc.
        /// </summary>
        public string rfc { get => _rfc; set => _rfc = value; }
    }

    public class Candado
    {
        private string _candado;

        /// <summary>
        /// XE "candado" <para/>
        /// Obtiene o establece el valor de Candado.
        /// </summary>
        public string candado { get => _candado; set => _candado = value; }
    }

    public class CartasPorte
    {
        private string _carta_porte;

        /// <summary>
        /// XE "carta_porte" <para/>
        /// Obtiene o establece el valor de CartaPorte.
        /// </summary>
        public string carta_porte { get => _carta_porte; set => _carta_porte = value; }
    }

    public class ConsolidacionCarga
    {
        private string _autorizacion_1;
        private string _autorizacion_2;

        /// <summary>
        /// XE "autorizacion_1" <para/>
        /// Obtiene o establece el valor de Autorizacion_1.
        /// </summary>
        public string autorizacion_1 { get => _autorizacion_1; set => _autorizacion_1 = value; }
        /// <summary>
        /// XE "autorizacion_2" <para/>
        /// Obtiene o establece el valor de Autorizacion_2.
        /// </summary>
        public string autorizacion_2 { get => _autorizacion_2; set => _autorizacion_2 = value; }


    }

    public class ContenedoresCaja
    {
        private string _contenedor_caja;

        /// <summary>
        /// XE "contenedor_caja" <para/>
        /// Obtiene o establece el valor de ContenedorCaja.
        /// </summary>
        public string contenedor_caja { get => _contenedor_caja; set => _contenedor_caja = value; }
    }

    public class CopiaSimple
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private int _consecutivo;
        private string _rfc;

        /// <summary>
        /// XE "autorizacion" <para/>
        /// Obtiene o establece el valor de Autorizacion.
        /// </summary>
        public string autorizacion { get => _autorizacion; set => _autorizacion = value; }
        /// <summary>
        /// XE "numero_pedimento" <para/>
        /// Obtiene o establece el valor de NumeroPedimento.
        /// </summary>
        public string numero_pedimento { get => _numero_pedimento; set => _numero_pedimento = value; }
        /// <summary>
        /// XE "consecutivo" <para/>
        /// Obtiene o establece el valor de Consecutivo.
        /// </summary>
        public int consecutivo { get => _consecutivo; set => _consecutivo = value; }
        /// <summary>
        /// XE "rfc" <para/>
        /// Obtiene o establece el valor de Rfc.
        /// </summary>
        public string rfc { get => _rfc; set => _rfc = value; }
    }

    public class CuadernoAta
    {
        private string _numero_cuaderno;
        private string _pais_emisor;

        /// <summary>
        /// XE "numero_cuaderno" <para/>
        /// Obtiene o establece el valor de NumeroCuaderno.
        /// </summary>
        public string numero_cuaderno { get => _numero_cuaderno; set => _numero_cuaderno = value; }
        /// <summary>
        /// XE "pais_emisor" <para/>
        /// Obtiene o establece el valor de PaisEmisor.
        /// </summary>
        public string pais_emisor { get => _pais_emisor; set => _pais_emisor = value; }
    }

    public class DocumentosAduanales
    {
        private string _numero_avc;
        private Pedimentos _pedimentos;
        private ArriboTransito _arribo_transito;
        private Aga15 _aga_15;
        private OtrosDocumentos _otros_documentos;
        private CuadernoAta _cuaderno_ata;

        /// <summary>
        /// XE "numero_avc" <para/>
        /// Obtiene o establece el valor de NumeroAvc.
        /// </summary>
        public string numero_avc { get => _numero_avc; set => _numero_avc = value; }
        /// <summary>
        /// XE "pedimentos" <para/>
        /// Obtiene o establece el valor de Pedimentos.
        /// </summary>
        public Pedimentos pedimentos { get => _pedimentos; set => _pedimentos = value; }
        /// <summary>
        /// XE "arribo_transito" <para/>
        /// Obtiene o establece el valor de ArriboTransito.
        /// </summary>
        public ArriboTransito arribo_transito { get => _arribo_transito; set => _arribo_transito = value; }
        /// <summary>
        /// XE "aga_15" <para/>
        /// Obtiene o establece el valor de Aga15.
        /// </summary>
        public Aga15 aga_15 { get => _aga_15; set => _aga_15 = value; }
        /// <summary>
        /// XE "otros_documentos" <para/>
        /// Obtiene o establece el valor de OtrosDocumentos.
        /// </summary>
        public OtrosDocumentos otros_documentos { get => _otros_documentos; set => _otros_documentos = value; }
        /// <summary>
        /// XE "cuaderno_ata" <para/>
        /// Obtiene o establece el valor de CuadernoAta.
        /// </summary>
        public CuadernoAta cuaderno_ata { get => _cuaderno_ata; set => _cuaderno_ata = value; }
    }

    public class Normal
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private string _rfc;

        /// <summary>
        /// XE "autorizacion" <para/>
        /// Obtiene o establece el valor de Autorizacion.
        /// </summary>
        public string autorizacion { get => _autorizacion; set => _autorizacion = value; }
        /// <summary>
        /// XE "numero_pedimento" <para/>
        /// Obtiene o establece el valor de NumeroPedimento.
        /// </summary>
        public string numero_pedimento { get => _numero_pedimento; set => _numero_pedimento = value; }
        /// <summary>
        /// XE "rfc" <para/>
        /// Obtiene o establece el valor de Rfc.
        /// </summary>
        public string rfc { get => _rfc; set => _rfc = value; }
    }

    public class OtrosDocumentos
    {
        private string _folio;

        /// <summary>
        /// XE "folio" <para/>
        /// Obtiene o establece el valor de Folio.
        /// </summary>
        public string folio { get => _folio; set => _folio = value; }
    }

    public class Parte2
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private int _consecutivo;
        private string _rfc;

        /// <summary>
        /// XE "autorizacion" <para/>
        /// Obtiene o establece el valor de Autorizacion.
        /// </summary>
        public string autorizacion { get => _autorizacion; set => _autorizacion = value; }
        /// <summary>
        /// XE "numero_pedimento" <para/>
        /// Obtiene o establece el valor de NumeroPedimento.
        /// </summary>
        public string numero_pedimento { get => _numero_pedimento; set => _numero_pedimento = value; }
        /// <summary>
        /// XE "consecutivo" <para/>
        /// Obtiene o establece el valor de Consecutivo.
        /// </summary>
        public int consecutivo { get => _consecutivo; set => _consecutivo = value; }
        /// <summary>
        /// XE "rfc" <para/>
        /// Obtiene o establece el valor de Rfc.
        /// </summary>
        public string rfc { get => _rfc; set => _rfc = value; }
    }

    public class Pedimentos
    {
        private List<Normal> _normal;
        private List<Parte2> _parte_2;
        private List<CopiaSimple> _copia_simple;
        private List<RemesaPrevioConsolidado> remesaPrevioConsolidado;
        private List<AvisoElectronico> avisoElectronico;

        /// <summary>
        /// XE "normal" <para/>
        /// Obtiene o establece el valor de Normal.
        /// </summary>
        public List<Normal> normal { get => _normal; set => _normal = value; }
        /// <summary>
        /// XE "parte_2" <para/>
        /// Obtiene o establece el valor de Parte2.
        /// </summary>
        public List<Parte2> parte_2 { get => _parte_2; set => _parte_2 = value; }
        /// <summary>
        /// XE "copia_simple" <para/>
        /// Obtiene o establece el valor de CopiaSimple.
        /// </summary>
        public List<CopiaSimple> copia_simple { get => _copia_simple; set => _copia_simple = value; }
        /// <summary>
        /// XE "remesa_previo_consolidado" <para/>
        /// Obtiene o establece el valor de RemesaPrevioConsolidado.
        /// </summary>
        public List<RemesaPrevioConsolidado> remesa_previo_consolidado { get => remesaPrevioConsolidado; set => remesaPrevioConsolidado = value; }
        /// <summary>
        /// XE "aviso_electronico" <para/>
        /// Obtiene o establece el valor de AvisoElectronico.
        /// </summary>
        public List<AvisoElectronico> aviso_electronico { get => avisoElectronico; set => avisoElectronico = value; }
    }

    public class PedimentosAmericano
    {
        private string _numero;

        /// <summary>
        /// XE "numero" <para/>
        /// Obtiene o establece el valor de Numero.
        /// </summary>
        public string numero { get => _numero; set => _numero = value; }
    }

    public class Peticione
    {
        private string _validacion_agencia;
        private string _peticion_json;

        /// <summary>
        /// XE "validacion_agencia" <para/>
        /// Obtiene o establece el valor de ValidacionAgencia.
        /// </summary>
        public string validacion_agencia { get => _validacion_agencia; set => _validacion_agencia = value; }
        /// <summary>
        /// XE "peticion_json" <para/>
        /// Obtiene o establece el valor de PeticionJson.
        /// </summary>
        public string peticion_json { get => _peticion_json; set => _peticion_json = value; }
    }

    public class RemesaPrevioConsolidado
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private int _consecutivo;
        private string _factura;
        private int _plazo_id;
        private string _rfc;

        /// <summary>
        /// XE "autorizacion" <para/>
        /// Obtiene o establece el valor de Autorizacion.
        /// </summary>
        public string autorizacion { get => _autorizacion; set => _autorizacion = value; }
        /// <summary>
        /// XE "numero_pedimento" <para/>
        /// Obtiene o establece el valor de NumeroPedimento.
        /// </summary>
        public string numero_pedimento { get => _numero_pedimento; set => _numero_pedimento = value; }
        /// <summary>
        /// XE "consecutivo" <para/>
        /// Obtiene o establece el valor de Consecutivo.
        /// </summary>
        public int consecutivo { get => _consecutivo; set => _consecutivo = value; }
        /// <summary>
        /// XE "factura" <para/>
        /// Obtiene o establece el valor de Factura.
        /// </summary>
        public string factura { get => _factura; set => _factura = value; }
        /// <summary>
        /// XE "plazo_id" <para/>
        /// Obtiene o establece el valor de PlazoId.
        /// </summary>
        public int plazo_id { get => _plazo_id; set => _plazo_id = value; }
        /// <summary>
        /// XE "rfc" <para/>
        /// Obtiene o establece el valor de Rfc.
        /// </summary>
        public string rfc { get => _rfc; set => _rfc = value; }
    }

}
