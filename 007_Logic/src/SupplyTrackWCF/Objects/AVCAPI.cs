/*
 * Plain data holders with no behavior: each class keeps private fields behind public get/set
 * properties, and none has a constructor, validation or any method beyond those accessors. The
 * request side nests downward from PostAVC to DocumentosAduanales to Pedimentos, whose five lists
 * hold record types that share autorizacion, numero_pedimento and rfc. ArriboTransito carries its
 * own Pedimentos beside the one on DocumentosAduanales. The response side has one shape for post
 * and update results, one for deletions, a token pair, and three differently typed payloads that
 * each expose a member called detail. Because nothing is initialized, every string, nested object
 * and list starts null and every int starts at 0 until a caller assigns it.
 */
using System.Collections.Generic;

namespace SupplyTrack.Objects.AVCAPI
{
    /// <summary>
    /// Six independent strings with no rule tying them together. Its folio is a separate value from
    /// the folio on OtrosDocumentos and AvisoElectronico, because no code here links or copies
    /// between them.
    /// </summary>
    public class Aga15
    {
        private string _folio;
        private string _mercancia;
        private string _nombre;
        private string _apellido_paterno;
        private string _apellido_materno;
        private string _otros;

        public string folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string mercancia
        {
            get { return _mercancia; }
            set { _mercancia = value; }
        }

        public string nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string apellido_paterno
        {
            get { return _apellido_paterno; }
            set { _apellido_paterno = value; }
        }

        public string apellido_materno
        {
            get { return _apellido_materno; }
            set { _apellido_materno = value; }
        }

        public string otros
        {
            get { return _otros; }
            set { _otros = value; }
        }
    }

    /// <summary>
    /// Holds its own Pedimentos reference, so a DocumentosAduanales can carry two Pedimentos
    /// graphs: one directly and one through arribo_transito. Filling one does not fill the other. A
    /// caller may assign the same instance to both, since the setters only store the reference they
    /// are given.
    /// </summary>
    public class ArriboTransito
    {
        private string _aduana_inicio;
        private string _avc_inicio_transito;
        private Pedimentos _pedimentos;

        public string aduana_inicio
        {
            get { return _aduana_inicio; }
            set { _aduana_inicio = value; }
        }

        public string avc_inicio_transito
        {
            get { return _avc_inicio_transito; }
            set { _avc_inicio_transito = value; }
        }

        public Pedimentos pedimentos
        {
            get { return _pedimentos; }
            set { _pedimentos = value; }
        }
    }

    /// <summary>
    /// The three strings shared with Normal, plus folio and two ints. plazo_id and consecutivo are
    /// plain int, so an unassigned value reads as 0 and cannot be told apart from an explicit 0.
    /// </summary>
    public class AvisoElectronico
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private string _folio;
        private int _plazo_id;
        private int _consecutivo;
        private string _rfc;

        public string autorizacion
        {
            get { return _autorizacion; }
            set { _autorizacion = value; }
        }

        public string numero_pedimento
        {
            get { return _numero_pedimento; }
            set { _numero_pedimento = value; }
        }

        public string folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public int plazo_id
        {
            get { return _plazo_id; }
            set { _plazo_id = value; }
        }

        public int consecutivo
        {
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }

        public string rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
    }

    /// <summary>
    /// Wraps a single string, so PostAVC.candados is a list of objects that each have one candado
    /// member rather than a list of bare strings. An empty or null candado is stored as given.
    /// </summary>
    public class Candado
    {
        private string _candado;

        public string candado
        {
            get { return _candado; }
            set { _candado = value; }
        }
    }

    /// <summary>
    /// Same one-string wrapper pattern as Candado, used as the element type of
    /// PostAVC.cartas_porte.
    /// </summary>
    public class CartasPorte
    {
        private string _carta_porte;

        public string carta_porte
        {
            get { return _carta_porte; }
            set { _carta_porte = value; }
        }
    }

    /// <summary>
    /// Two optional strings. Neither depends on the other, and nothing requires autorizacion_1 to
    /// be set before autorizacion_2.
    /// </summary>
    public class ConsolidacionCarga
    {
        private string _autorizacion_1;
        private string _autorizacion_2;

        public string autorizacion_1
        {
            get { return _autorizacion_1; }
            set { _autorizacion_1 = value; }
        }

        public string autorizacion_2
        {
            get { return _autorizacion_2; }
            set { _autorizacion_2 = value; }
        }
    }

    /// <summary>
    /// One-string wrapper used as the element type of PostAVC.contenedores_caja.
    /// </summary>
    public class ContenedoresCaja
    {
        private string _contenedor_caja;

        public string contenedor_caja
        {
            get { return _contenedor_caja; }
            set { _contenedor_caja = value; }
        }
    }

    /// <summary>
    /// Member for member identical to Parte2. The two stay separate types so each Pedimentos list
    /// is typed to its own kind; moving an entry from one list to the other needs its four fields
    /// copied into a new object.
    /// </summary>
    public class CopiaSimple
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private int _consecutivo;
        private string _rfc;

        public string autorizacion
        {
            get { return _autorizacion; }
            set { _autorizacion = value; }
        }

        public string numero_pedimento
        {
            get { return _numero_pedimento; }
            set { _numero_pedimento = value; }
        }

        public int consecutivo
        {
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }

        public string rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
    }

    /// <summary>
    /// Two strings with no check that either is set or that pais_emisor has any particular form.
    /// </summary>
    public class CuadernoAta
    {
        private string _numero_cuaderno;
        private string _pais_emisor;

        public string numero_cuaderno
        {
            get { return _numero_cuaderno; }
            set { _numero_cuaderno = value; }
        }

        public string pais_emisor
        {
            get { return _pais_emisor; }
            set { _pais_emisor = value; }
        }
    }

    /// <summary>
    /// Groups document sections under one numero_avc. Each section is its own nullable reference,
    /// so a caller can fill one section and leave the rest null; readers must null-check each one
    /// before reading through it.
    /// </summary>
    public class DocumentosAduanales
    {
        private string _numero_avc;
        private Pedimentos _pedimentos;
        private ArriboTransito _arribo_transito;
        private Aga15 _aga_15;
        private OtrosDocumentos _otros_documentos;
        private CuadernoAta _cuaderno_ata;

        public string numero_avc
        {
            get { return _numero_avc; }
            set { _numero_avc = value; }
        }

        public Pedimentos pedimentos
        {
            get { return _pedimentos; }
            set { _pedimentos = value; }
        }

        public ArriboTransito arribo_transito
        {
            get { return _arribo_transito; }
            set { _arribo_transito = value; }
        }

        public Aga15 aga_15
        {
            get { return _aga_15; }
            set { _aga_15 = value; }
        }

        public OtrosDocumentos otros_documentos
        {
            get { return _otros_documentos; }
            set { _otros_documentos = value; }
        }

        public CuadernoAta cuaderno_ata
        {
            get { return _cuaderno_ata; }
            set { _cuaderno_ata = value; }
        }
    }

    /// <summary>
    /// The smallest record in the Pedimentos family. It has no consecutivo, unlike Parte2,
    /// CopiaSimple, RemesaPrevioConsolidado and AvisoElectronico, so entries in the normal list
    /// carry no sequence number of their own.
    /// </summary>
    public class Normal
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private string _rfc;

        public string autorizacion
        {
            get { return _autorizacion; }
            set { _autorizacion = value; }
        }

        public string numero_pedimento
        {
            get { return _numero_pedimento; }
            set { _numero_pedimento = value; }
        }

        public string rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
    }

    /// <summary>
    /// A single folio string, distinct from the folio members on Aga15 and AvisoElectronico.
    /// </summary>
    public class OtrosDocumentos
    {
        private string _folio;

        public string folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
    }

    /// <summary>
    /// Same four members as CopiaSimple. consecutivo is an int and reads 0 when never assigned.
    /// </summary>
    public class Parte2
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private int _consecutivo;
        private string _rfc;

        public string autorizacion
        {
            get { return _autorizacion; }
            set { _autorizacion = value; }
        }

        public string numero_pedimento
        {
            get { return _numero_pedimento; }
            set { _numero_pedimento = value; }
        }

        public int consecutivo
        {
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }

        public string rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
    }

    /// <summary>
    /// Five lists, one per record kind, all starting null. Calling Add on a list of a fresh
    /// instance throws NullReferenceException until the caller assigns a List.
    /// </summary>
    public class Pedimentos
    {
        private List<Normal> _normal;
        private List<Parte2> _parte_2;
        private List<CopiaSimple> _copia_simple;
        private List<RemesaPrevioConsolidado> _remesa_previo_consolidado;
        private List<AvisoElectronico> _aviso_electronico;
        /// <summary>
        /// The getter returns the stored list itself, not a copy, so Add or Remove on the returned
        /// list changes this object. The same holds for the other four lists.
        /// </summary>
        public List<Normal> normal
        {
            get { return _normal; }
            set { _normal = value; }
        }

        public List<Parte2> parte_2
        {
            get { return _parte_2; }
            set { _parte_2 = value; }
        }

        public List<CopiaSimple> copia_simple
        {
            get { return _copia_simple; }
            set { _copia_simple = value; }
        }

        public List<RemesaPrevioConsolidado> remesa_previo_consolidado
        {
            get { return _remesa_previo_consolidado; }
            set { _remesa_previo_consolidado = value; }
        }

        public List<AvisoElectronico> aviso_electronico
        {
            get { return _aviso_electronico; }
            set { _aviso_electronico = value; }
        }
    }

    /// <summary>
    /// One-string wrapper used as the element type of PostAVC.pedimentos_americanos; numero is kept
    /// as text, so leading zeros survive.
    /// </summary>
    public class PedimentosAmericano
    {
        private string _numero;

        public string numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
    }

    /// <summary>
    /// The largest record in the family: the shared three strings plus consecutivo, plazo_id and
    /// factura. factura is the only member that no sibling type has.
    /// </summary>
    public class RemesaPrevioConsolidado
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private int _consecutivo;
        private string _factura;
        private int _plazo_id;
        private string _rfc;

        public string autorizacion
        {
            get { return _autorizacion; }
            set { _autorizacion = value; }
        }

        public string numero_pedimento
        {
            get { return _numero_pedimento; }
            set { _numero_pedimento = value; }
        }

        public int consecutivo
        {
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }

        public string factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        public int plazo_id
        {
            get { return _plazo_id; }
            set { _plazo_id = value; }
        }

        public string rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
    }

    /// <summary>
    /// The root of the request graph. Scalars sit at the top level, document sections hang off
    /// documentos_aduanales, and four lists hold one-string wrappers or PedimentosAmericano
    /// entries.
    /// </summary>
    public class PostAVC
    {
        private string _aduana;
        /// <summary>
        /// The three *_id members below are plain int and default to 0. A caller that forgets to
        /// set one therefore sends 0 rather than leaving it absent.
        /// </summary>
        private int _tipo_operacion_id;
        private int _modalidad_cruce_id;
        private string _tag;
        private string _numero_gafete;
        private int _tipo_documento_id;
        /// <summary>
        /// fast_id, tag and numero_gafete are free strings; none is checked for length or format
        /// here.
        /// </summary>
        private string _fast_id;
        private string _datos_adicionales;
        private string _autorizacion;
        private ConsolidacionCarga _consolidacion_carga;
        /// <summary>
        /// Starts null like every list in the file. A null list and an empty list are different
        /// states, and code that reads this object may treat them differently.
        /// </summary>
        private List<PedimentosAmericano> _pedimentos_americanos;
        private DocumentosAduanales _documentos_aduanales;
        /// <summary>
        /// Both fecha members are strings, so no date format, time zone or ordering between
        /// emission and validity is checked. Whatever text the caller sets is stored unchanged.
        /// </summary>
        private string _fecha_emision;
        private string _fecha_vigencia;
        /// <summary>
        /// estatus is a free string with no fixed set of allowed values enforced here.
        /// </summary>
        private string _estatus;
        private List<Candado> _candados;
        private List<ContenedoresCaja> _contenedores_caja;
        private List<CartasPorte> _cartas_porte;

        public string aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }

        public int tipo_operacion_id
        {
            get { return _tipo_operacion_id; }
            set { _tipo_operacion_id = value; }
        }

        public int modalidad_cruce_id
        {
            get { return _modalidad_cruce_id; }
            set { _modalidad_cruce_id = value; }
        }

        public string tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string numero_gafete
        {
            get { return _numero_gafete; }
            set { _numero_gafete = value; }
        }

        public int tipo_documento_id
        {
            get { return _tipo_documento_id; }
            set { _tipo_documento_id = value; }
        }

        public string fast_id
        {
            get { return _fast_id; }
            set { _fast_id = value; }
        }

        public string datos_adicionales
        {
            get { return _datos_adicionales; }
            set { _datos_adicionales = value; }
        }

        public string autorizacion
        {
            get { return _autorizacion; }
            set { _autorizacion = value; }
        }

        public ConsolidacionCarga consolidacion_carga
        {
            get { return _consolidacion_carga; }
            set { _consolidacion_carga = value; }
        }

        public List<PedimentosAmericano> pedimentos_americanos
        {
            get { return _pedimentos_americanos; }
            set { _pedimentos_americanos = value; }
        }

        public DocumentosAduanales documentos_aduanales
        {
            get { return _documentos_aduanales; }
            set { _documentos_aduanales = value; }
        }

        public string fecha_emision
        {
            get { return _fecha_emision; }
            set { _fecha_emision = value; }
        }

        public string fecha_vigencia
        {
            get { return _fecha_vigencia; }
            set { _fecha_vigencia = value; }
        }

        public string estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }

        public List<Candado> candados
        {
            get { return _candados; }
            set { _candados = value; }
        }

        public List<ContenedoresCaja> contenedores_caja
        {
            get { return _contenedores_caja; }
            set { _contenedores_caja = value; }
        }

        public List<CartasPorte> cartas_porte
        {
            get { return _cartas_porte; }
            set { _cartas_porte = value; }
        }
    }

    /// <summary>
    /// Carries only numero_avc. Nothing here checks that it is non-empty or that it matches a value
    /// returned in ResponsePostAVC.
    /// </summary>
    public class DeleteAVC
    {
        private string _numero_avc;

        public string numero_avc
        {
            get { return _numero_avc; }
            set { _numero_avc = value; }
        }
    }

    /// <summary>
    /// limit_value is int? rather than int, so its absence stays null instead of collapsing to 0,
    /// unlike the int members elsewhere in this file.
    /// </summary>
    public class Ctx
    {
        private string _pattern;
        private int? _limit_value;

        public string pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        public int? limit_value
        {
            get { return _limit_value; }
            set { _limit_value = value; }
        }
    }

    /// <summary>
    /// loc is List&lt;object&gt;, so its entries may have mixed runtime types, for example a string
    /// followed by an int. Consumers must test each element's type before casting.
    /// </summary>
    public class Detail
    {
        private List<object> _loc;
        private string _msg;
        private string _type;
        /// <summary>
        /// ctx is a nested object that may be null, so check it before reading pattern or
        /// limit_value.
        /// </summary>
        private Ctx _ctx;

        public List<object> loc
        {
            get { return _loc; }
            set { _loc = value; }
        }

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        public Ctx ctx
        {
            get { return _ctx; }
            set { _ctx = value; }
        }
    }

    /// <summary>
    /// Here detail is a list of Detail, while Mensaje.detail is a plain string and DetailLog.detail
    /// is a list of DetailL. The three share a member name but not a type, so code must pick the
    /// right class before reading detail.
    /// </summary>
    public class Log
    {
        private List<Detail> _detail;
        public List<Detail> detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
    }

    /// <summary>
    /// The string form of detail. Compare Log and DetailLog for the list forms.
    /// </summary>
    public class Mensaje
    {
        private string _detail;

        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
    }

    /// <summary>
    /// peticion_json holds text, not a parsed object, and nothing here checks that it is
    /// well-formed. validacion_agencia is likewise a free string.
    /// </summary>
    public class FolioValidacion
    {
        private string _validacion_agencia;
        private string _peticion_json;

        public string validacion_agencia
        {
            get { return _validacion_agencia; }
            set { _validacion_agencia = value; }
        }

        public string peticion_json
        {
            get { return _peticion_json; }
            set { _peticion_json = value; }
        }
    }

    /// <summary>
    /// Same two members as ResponseDeletePedimentos. Because they are separate types, a value of
    /// one cannot be assigned to a variable of the other.
    /// </summary>
    public class ResponseDeleteAVC
    {
        private string _mensaje;
        private FolioValidacion _folio_validacion;

        public string mensaje
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }

        public FolioValidacion folio_validacion
        {
            get { return _folio_validacion; }
            set { _folio_validacion = value; }
        }
    }

    /// <summary>
    /// Mirror of ResponseDeleteAVC; its folio_validacion may be null if never assigned.
    /// </summary>
    public class ResponseDeletePedimentos
    {
        private string _mensaje;
        private FolioValidacion _folio_validacion;

        public string mensaje
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }

        public FolioValidacion folio_validacion
        {
            get { return _folio_validacion; }
            set { _folio_validacion = value; }
        }
    }

    /// <summary>
    /// ResponsePostAVC, ResponseUpdateAVC and ResponsePostPedimentos share these four members
    /// exactly. A change to one class does not carry over to the others, so keep them in step by
    /// hand where they must stay alike.
    /// </summary>
    public class ResponsePostAVC
    {
        private string _numero_avc;
        private string _fecha_emision;
        private string _fecha_vigencia;
        /// <summary>
        /// Nested FolioValidacion reference, null until assigned, so check it before reading its
        /// two strings.
        /// </summary>
        private FolioValidacion _folio_validacion;

        public string numero_avc
        {
            get { return _numero_avc; }
            set { _numero_avc = value; }
        }

        public string fecha_emision
        {
            get { return _fecha_emision; }
            set { _fecha_emision = value; }
        }

        public string fecha_vigencia
        {
            get { return _fecha_vigencia; }
            set { _fecha_vigencia = value; }
        }

        public FolioValidacion folio_validacion
        {
            get { return _folio_validacion; }
            set { _folio_validacion = value; }
        }
    }

    /// <summary>
    /// Same shape as ResponsePostAVC, kept as its own type. Its dates are strings as well, with no
    /// parsing.
    /// </summary>
    public class ResponseUpdateAVC
    {
        private string _numero_avc;
        private string _fecha_emision;
        private string _fecha_vigencia;
        private FolioValidacion _folio_validacion;

        public string numero_avc
        {
            get { return _numero_avc; }
            set { _numero_avc = value; }
        }

        public string fecha_emision
        {
            get { return _fecha_emision; }
            set { _fecha_emision = value; }
        }

        public string fecha_vigencia
        {
            get { return _fecha_vigencia; }
            set { _fecha_vigencia = value; }
        }

        public FolioValidacion folio_validacion
        {
            get { return _folio_validacion; }
            set { _folio_validacion = value; }
        }
    }

    /// <summary>
    /// Third copy of the post/update result shape, with the same four members and defaults.
    /// </summary>
    public class ResponsePostPedimentos
    {
        private string _numero_avc;
        private string _fecha_emision;
        private string _fecha_vigencia;
        private FolioValidacion _folio_validacion;

        public string numero_avc
        {
            get { return _numero_avc; }
            set { _numero_avc = value; }
        }

        public string fecha_emision
        {
            get { return _fecha_emision; }
            set { _fecha_emision = value; }
        }

        public string fecha_vigencia
        {
            get { return _fecha_vigencia; }
            set { _fecha_vigencia = value; }
        }

        public FolioValidacion folio_validacion
        {
            get { return _folio_validacion; }
            set { _folio_validacion = value; }
        }
    }

    /// <summary>
    /// Authorization starts with a capital letter, while every other property in the file is
    /// lowercase. Renaming it changes the member name that any name-based binding would look for.
    /// </summary>
    public class ResponseToken
    {
        private string _Authorization;
        private string _token_type;

        public string Authorization
        {
            get { return _Authorization; }
            set { _Authorization = value; }
        }

        /// <summary>
        /// token_type is a separate string. No code here joins it with Authorization.
        /// </summary>
        public string token_type
        {
            get { return _token_type; }
            set { _token_type = value; }
        }
    }

    /// <summary>
    /// One-string element type for DetailLog.detail, with the same member name as Mensaje.detail
    /// but used inside a list.
    /// </summary>
    public class DetailL
    {
        private string _detail;

        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
    }

    /// <summary>
    /// The list form of detail built from DetailL. An empty list, a null list and a list of entries
    /// with null detail are three distinct states here.
    /// </summary>
    public class DetailLog
    {
        private List<DetailL> _detail;
        public List<DetailL> detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
    }

}
