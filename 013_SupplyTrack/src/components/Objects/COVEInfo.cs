/*
 * Carries one record of invoice and party data as mutable fields: operation type, invoice number
 * and relation flag, issue date, the consulted RFC with its name and patente, the supplier's and
 * the recipient's identifier, names and address parts, and flags for subdivision and certificate
 * of origin. Each property only reads or writes its own backing field, with no checks, trimming or
 * conversion, so whatever a caller assigns comes back unchanged, null or empty strings included.
 * No property depends on another, so they can be set in any order.
 */
using System;
using Brimelor.Shared.ORM.DataAccess;

namespace SupplyTrack.Objects
{
    public class COVEInfo
    {
        /// <summary>
        /// Starts at -1 rather than 0, so until a caller assigns an id the getter returns -1; code
        /// that checks for an unset id must compare against -1, not 0.
        /// </summary>
        private int idCOVEInfo = -1;
        /// <summary>
        /// Same -1 start as idCOVEInfo; nothing ties this value to any invoice, it is just stored
        /// as assigned.
        /// </summary>
        private int idFactura = -1;
        private string tipoOperacion = null;
        /// <summary>
        /// False until set; the setter accepts either value with no link to numeroFactura.
        /// </summary>
        private bool relacionFacturas = false;
        private string numeroFactura = null;
        private string tipoFigura = null;
        /// <summary>
        /// No initializer, so until assigned this holds default(DateTime), midnight of 1 January
        /// year 1. Because it is non-nullable it cannot hold an absent date, and the getter returns
        /// that default instead.
        /// </summary>
        private DateTime fechaExpedicion;
        private string observaciones = null;
        /// <summary>
        /// Strings from here on start at null, so a getter returns null, not an empty string, for
        /// anything never assigned.
        /// </summary>
        private string rFCConsulta = null;
        private string razonSocialRFC = null;
        private string patente = null;
        /// <summary>
        /// The supplier group holds the identifier type, identifier, name, both surnames and
        /// address parts; each is independent, so changing one leaves the others as they were.
        /// </summary>
        private string tipoIdentificadorProveedor = null;
        private string identificadorProveedor = null;
        private string razonSocialProveedor = null;
        private string apellidoPProveedor = null;
        private string apellidoMProveedor = null;
        private string calleProveedor = null;
        private string noExteriorProveedor = null;
        private string noInteriorProveedor = null;
        private string cPProveedor = null;
        private string coloniaProveedor = null;
        private string localidadProveedor = null;
        private string entidadFederativaProveedor = null;
        private string municipioProveedor = null;
        private string paisProveedor = null;
        /// <summary>
        /// The recipient group repeats the supplier group field for field, with the same null
        /// starts and no shared state between the two groups.
        /// </summary>
        private string tipoIdentificadorDestinatario = null;
        private string identificadorDestinatario = null;
        private string razonSocialDestinatario = null;
        private string apellidoPDestinatario = null;
        private string apellidoMDestinatario = null;
        private string calleDestinatario = null;
        private string noExteriorDestinatario = null;
        private string noInteriorDestinatario = null;
        private string cPDestinatario = null;
        private string coloniaDestinatario = null;
        private string localidadDestinatario = null;
        private string entidadFederativaDestinatario = null;
        private string municipioDestinatario = null;
        private string paisDestinatario = null;
        /// <summary>
        /// Both flags start false, so an instance that is never set reports no subdivision and no
        /// certificate of origin.
        /// </summary>
        private bool subdivision = false;
        private bool certificadoOrigen = false;
        private string noExportadorAutorizado = null;
        /// <summary>
        /// Null until assigned; it is independent of the id fields above, so an instance can hold
        /// an id with no COVE, or a COVE with no id.
        /// </summary>
        private string cOVE = null;
        public int IdCOVEInfo { get { return idCOVEInfo; } set { idCOVEInfo = value; } }
        public int IdFactura { get { return idFactura; } set { idFactura = value; } }
        /// <summary>
        /// This expanded get and set does the same as the one-line properties below: it stores and
        /// returns cOVE as given.
        /// </summary>
        public string COVE
        {
            get
            {
                return cOVE;
            }
            set
            {
                cOVE = value;
            }
        }
        public string TipoOperacion
        {
            get
            {
                return tipoOperacion;
            }
            set
            {
                tipoOperacion = value;
            }
        }
        public bool RelacionFacturas
        {
            get
            {
                return relacionFacturas;
            }
            set
            {
                relacionFacturas = value;
            }
        }
        public string NumeroFactura
        {
            get
            {
                return numeroFactura;
            }
            set
            {
                numeroFactura = value;
            }
        }
        public string TipoFigura
        {
            get
            {
                return tipoFigura;
            }
            set
            {
                tipoFigura = value;
            }
        }
        /// <summary>
        /// Returns the stored DateTime exactly, including its Kind; no conversion between local and
        /// universal time takes place here.
        /// </summary>
        public DateTime FechaExpedicion
        {
            get
            {
                return fechaExpedicion;
            }
            set
            {
                fechaExpedicion = value;
            }
        }
        /// <summary>
        /// From here on, each one-line property reads and writes its own field with nothing else in
        /// between.
        /// </summary>
        public string Observaciones { get { return observaciones; } set { observaciones = value; } }
        public string RFCConsulta { get { return rFCConsulta; } set { rFCConsulta = value; } }
        public string RazonSocialRFC { get { return razonSocialRFC; } set { razonSocialRFC = value; } }
        public string Patente { get { return patente; } set { patente = value; } }
        public string TipoIdentificadorProveedor { get { return tipoIdentificadorProveedor; } set { tipoIdentificadorProveedor = value; } }
        public string IdentificadorProveedor { get { return identificadorProveedor; } set { identificadorProveedor = value; } }
        public string RazonSocialProveedor { get { return razonSocialProveedor; } set { razonSocialProveedor = value; } }
        public string ApellidoPProveedor { get { return apellidoPProveedor; } set { apellidoPProveedor = value; } }
        public string ApellidoMProveedor { get { return apellidoMProveedor; } set { apellidoMProveedor = value; } }
        public string CalleProveedor { get { return calleProveedor; } set { calleProveedor = value; } }
        public string NoExteriorProveedor { get { return noExteriorProveedor; } set { noExteriorProveedor = value; } }
        public string NoInteriorProveedor { get { return noInteriorProveedor; } set { noInteriorProveedor = value; } }
        public string CPProveedor { get { return cPProveedor; } set { cPProveedor = value; } }
        public string ColoniaProveedor { get { return coloniaProveedor; } set { coloniaProveedor = value; } }
        public string LocalidadProveedor { get { return localidadProveedor; } set { localidadProveedor = value; } }
        public string EntidadFederativaProveedor { get { return entidadFederativaProveedor; } set { entidadFederativaProveedor = value; } }
        public string MunicipioProveedor { get { return municipioProveedor; } set { municipioProveedor = value; } }
        public string PaisProveedor { get { return paisProveedor; } set { paisProveedor = value; } }
        public string TipoIdentificadorDestinatario { get { return tipoIdentificadorDestinatario; } set { tipoIdentificadorDestinatario = value; } }
        public string IdentificadorDestinatario { get { return identificadorDestinatario; } set { identificadorDestinatario = value; } }
        public string RazonSocialDestinatario { get { return razonSocialDestinatario; } set { razonSocialDestinatario = value; } }
        public string ApellidoPDestinatario { get { return apellidoPDestinatario; } set { apellidoPDestinatario = value; } }
        public string ApellidoMDestinatario { get { return apellidoMDestinatario; } set { apellidoMDestinatario = value; } }
        public string CalleDestinatario { get { return calleDestinatario; } set { calleDestinatario = value; } }
        public string NoExteriorDestinatario { get { return noExteriorDestinatario; } set { noExteriorDestinatario = value; } }
        public string NoInteriorDestinatario { get { return noInteriorDestinatario; } set { noInteriorDestinatario = value; } }
        public string CPDestinatario { get { return cPDestinatario; } set { cPDestinatario = value; } }
        public string ColoniaDestinatario { get { return coloniaDestinatario; } set { coloniaDestinatario = value; } }
        public string LocalidadDestinatario { get { return localidadDestinatario; } set { localidadDestinatario = value; } }
        public string EntidadFederativaDestinatario { get { return entidadFederativaDestinatario; } set { entidadFederativaDestinatario = value; } }
        public string MunicipioDestinatario { get { return municipioDestinatario; } set { municipioDestinatario = value; } }
        public string PaisDestinatario { get { return paisDestinatario; } set { paisDestinatario = value; } }
        public bool Subdivision { get { return subdivision; } set { subdivision = value; } }
        public bool CertificadoOrigen { get { return certificadoOrigen; } set { certificadoOrigen = value; } }
        public string NoExportadorAutorizado { get { return noExportadorAutorizado; } set { noExportadorAutorizado = value; } }
    }
}
