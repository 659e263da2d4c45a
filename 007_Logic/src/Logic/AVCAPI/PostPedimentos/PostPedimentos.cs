/*
 * Plain data holders that describe one submission keyed by numero_avc, arranged as a tree:
 * PostPedimentos is the root, Pedimentos groups five lists of record types, and ArriboTransito,
 * OtrosDocumentos and CuadernoAta are single sub-sections. Every class is just private fields
 * behind public get/set properties, with no constructors, validation or logic, so whatever a
 * caller sets is exactly what any reader of the tree sees. Reference members stay null and int
 * members stay 0 until assigned. Property names are lower snake case, and any code that maps these
 * objects by member name depends on that spelling.
 */
using System.Collections.Generic;

namespace SupplyTrack.Objects.AVCAPI.PostPedimentos
{
    /// <summary>
    /// Holds the starting aduana and avc values plus its own Pedimentos. That Pedimentos is
    /// separate from the root's pedimentos, so the same record types can appear in two places
    /// within one PostPedimentos.
    /// </summary>
    public class ArriboTransito
    {
        private string _aduana_inicio;
        private string _avc_inicio_transito;
        /// <summary>
        /// Null until set, and no list inside it is created here.
        /// </summary>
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
    /// Carries the three strings that every pedimento record has (autorizacion, numero_pedimento,
    /// rfc), plus folio, plazo_id and consecutivo.
    /// </summary>
    public class AvisoElectronico
    {
        private string _autorizacion;
        private string _numero_pedimento;
        private string _folio;
        /// <summary>
        /// Int members default to 0, so an unset plazo_id cannot be told apart from an explicit 0.
        /// </summary>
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
    /// Same shape as Parte2: the shared three strings plus consecutivo.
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
    /// Section with two strings, numero_cuaderno and pais_emisor, reached through the root's
    /// cuaderno_ata.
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
    /// Smallest record shape, holding only the three strings that the other record types in
    /// Pedimentos also carry.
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
    /// Section holding a single folio string.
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
    /// Adds consecutivo to the Normal shape; it matches CopiaSimple field for field, yet it is a
    /// separate type, so a list of one cannot be assigned where the other is expected.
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
    /// Groups the records by kind into five independently settable lists. The class creates none of
    /// them, so each list is null until a caller assigns one, and an empty list and a missing one
    /// are different states.
    /// </summary>
    public class Pedimentos
    {
        private List<Normal> _normal;
        private List<Parte2> _parte_2;
        private List<CopiaSimple> _copia_simple;
        private List<RemesaPrevioConsolidado> _remesa_previo_consolidado;
        private List<AvisoElectronico> _aviso_electronico;
        public System.Collections.Generic.List<Normal> normal
        {
            get { return _normal; }
            set { _normal = value; }
        }
        public System.Collections.Generic.List<Parte2> parte_2
        {
            get { return _parte_2; }
            set { _parte_2 = value; }
        }
        public System.Collections.Generic.List<CopiaSimple> copia_simple
        {
            get { return _copia_simple; }
            set { _copia_simple = value; }
        }
        public System.Collections.Generic.List<RemesaPrevioConsolidado> remesa_previo_consolidado
        {
            get { return _remesa_previo_consolidado; }
            set { _remesa_previo_consolidado = value; }
        }
        public System.Collections.Generic.List<AvisoElectronico> aviso_electronico
        {
            get { return _aviso_electronico; }
            set { _aviso_electronico = value; }
        }
    }

    /// <summary>
    /// Richest record shape: the shared three strings plus consecutivo, plazo_id and a factura
    /// string.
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
    /// Root object: one numero_avc plus the Pedimentos tree and four sections, each null until set.
    /// </summary>
    public class PostPedimentos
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
}
