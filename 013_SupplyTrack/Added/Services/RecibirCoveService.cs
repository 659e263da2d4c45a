// Written for the build: the parts of the VUCEM COVE reception web reference ("RecibirCoveService") that its
// RecibirCoveService.cs names and no file holds: the acknowledgement, the persons, signature, goods and invoice types of
// the COVE schema (http://www.ventanillaunica.gob.mx/cove/ws/oxml/), and the completed-event arguments and handlers.
namespace SupplyTrack.TestRecibirCoveService
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class Acuse
    {
        /// <summary>
        /// Acuse is the reply type of all three completed-event args below; without XmlElement
        /// attributes each property serializes as an element of its own name, in declaration order.
        /// </summary>
        public long numeroOperacion { get; set; }
        /// <summary>
        /// XmlSerializer writes and reads this DateTime as xs:dateTime text.
        /// </summary>
        public System.DateTime horaRecepcion { get; set; }
        public string mensajeInformativo { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public enum TipoOperacion
    {
        /// <summary>
        /// XmlEnum maps each member to its wire text, which holds a dot that a C# identifier
        /// cannot: "TOCE.IMP" reads back as TOCEIMP, and any other text makes deserialization
        /// throw.
        /// </summary>
        [XmlEnum("TOCE.IMP")] TOCEIMP,
        [XmlEnum("TOCE.EXP")] TOCEEXP,
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class FirmaElectronica
    {
        /// <summary>
        /// The certificate bytes travel as base64 text and are decoded back to the byte array on
        /// read.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] certificado { get; set; }
        public string cadenaOriginal { get; set; }
        public string firma { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    [XmlInclude(typeof(Emisor))]
    [XmlInclude(typeof(Destinatario))]
    public partial class Persona
    {
        /// <summary>
        /// The XmlInclude attributes on Persona let the serializer accept an Emisor or a
        /// Destinatario wherever a Persona is declared; both subtypes add no members of their own.
        /// </summary>
        public int tipoIdentificador { get; set; }
        public string identificacion { get; set; }
        public string nombre { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class Emisor : Persona { }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class Destinatario : Persona { }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class Mercancia
    {
        public string descripcionGenerica { get; set; }
        public string claveUnidadMedida { get; set; }
        public string tipoMoneda { get; set; }
        /// <summary>
        /// The four amounts are decimals, so quantities and values keep exact decimal digits
        /// through serialization rather than binary floating-point rounding.
        /// </summary>
        public decimal cantidad { get; set; }
        public decimal valorUnitario { get; set; }
        public decimal valorTotal { get; set; }
        public decimal valorDolares { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class FacturaIA : FacturaCove
    {
        public string numeroFactura { get; set; }
        public Emisor emisor { get; set; }
        public Destinatario destinatario { get; set; }
        /// <summary>
        /// XmlElement on an array drops the wrapper: each good is written as its own repeated
        /// mercancias element directly inside the invoice.
        /// </summary>
        [XmlElement("mercancias")]
        public Mercancia[] mercancias { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class FacturaNoIA : FacturaCove
    {
        /// <summary>
        /// Unlike FacturaIA, this invoice carries only its number; for the NoIA relation the issuer
        /// and recipient sit once on ComprobanteValorElectronicoNoIA.
        /// </summary>
        public string numeroFactura { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class ComprobanteValorElectronicoIA : ComprobanteValorElectronicoBase
    {
        public string numeroRelacionFacturas { get; set; }
        /// <summary>
        /// Repeated facturas elements with no wrapper, as with mercancias.
        /// </summary>
        [XmlElement("facturas")]
        public FacturaIA[] facturas { get; set; }
    }

    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public partial class ComprobanteValorElectronicoNoIA : ComprobanteValorElectronicoBase
    {
        public string numeroRelacionFacturas { get; set; }
        public Emisor emisor { get; set; }
        public Destinatario destinatario { get; set; }
        [XmlElement("facturas")]
        public FacturaNoIA[] facturas { get; set; }
    }

    /// <summary>
    /// The three delegates give the proxy's completed events their signatures; each pairs with the
    /// event-args class of the same prefix, whose Result is an Acuse.
    /// </summary>
    public delegate void RecibirCoveCompletedEventHandler(object sender, RecibirCoveCompletedEventArgs e);

    public delegate void RecibirRelacionFacturasIACompletedEventHandler(object sender, RecibirRelacionFacturasIACompletedEventArgs e);

    public delegate void RecibirRelacionFacturasNoIACompletedEventHandler(object sender, RecibirRelacionFacturasNoIACompletedEventArgs e);

    public partial class RecibirCoveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Holds the values the proxy hands in when the asynchronous call ends; Result reads only
        /// element 0.
        /// </summary>
        private object[] results;

        internal RecibirCoveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Acuse Result
        {
            // RaiseExceptionIfNecessary throws when the call failed or was cancelled, so Result
            // never returns a value from a failed call; otherwise element 0 is cast to Acuse.
            get { this.RaiseExceptionIfNecessary(); return ((Acuse)(this.results[0])); }
        }
    }

    public partial class RecibirRelacionFacturasIACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RecibirRelacionFacturasIACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Acuse Result
        {
            // Same guard and cast as RecibirCoveCompletedEventArgs.Result.
            get { this.RaiseExceptionIfNecessary(); return ((Acuse)(this.results[0])); }
        }
    }

    public partial class RecibirRelacionFacturasNoIACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal RecibirRelacionFacturasNoIACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Acuse Result
        {
            // Same guard and cast; all three operations answer with an Acuse.
            get { this.RaiseExceptionIfNecessary(); return ((Acuse)(this.results[0])); }
        }
    }
}
