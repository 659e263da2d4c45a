// Written for the build: the messages of the two DODA web services (the customs' digital forwarding notice) that
// DODABLL (src/BLL/DODABLL.cs) builds and serializes (XMLObject.XML) to register, modify, delete and query a DODA and
// its status. SupplyTrack.Objects.WSV2 is the first service: each request carries the CIEC credentials and a list of
// DODAs whose general data (datosGenerales) hold the customs office, CAAT, containers with their seals, transport ids
// and the US entry, with the e-signature (sellado) and the pedimentos (patente, documento, remesa, dollar amounts,
// UMC, article 7, operation, DTA/NIU, COVE). SupplyTrack.Objects.DPService is the second one: one DODA per request,
// signed by RFC, the same data flat in the DODA, the CFDI (carta porte) folios and appendix 17 field 12 instead of
// article 7. The classes hold the elements DODABLL writes; the empty classes of Added/Objects/WSV2 and
// Added/Objects/DPService are their other parts. No first-commit file holds them.
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2
{
    public partial class ciec
    {
        /// <summary>
        /// XmlSerializer writes Usuario and Contrasena as child elements of ciec, with their text
        /// as set; a property left null is omitted from the output.
        /// </summary>
        public string Usuario { get; set; }
        public string Contrasena { get; set; }
    }

    public partial class credenciales
    {
        /// <summary>
        /// The property and its type share the name ciec, so the credentials appear as a ciec
        /// element inside credenciales.
        /// </summary>
        public ciec ciec { get; set; }
    }

    /// <summary>
    /// XmlSerializer does not consult SerializableAttribute. What it relies on is the public class,
    /// its implicit parameterless constructor and its public read-write properties.
    /// </summary>
    [Serializable]
    public class sellado
    {
        /// <summary>
        /// The three signature fields are plain strings copied into the message as given; nothing
        /// in this class computes the signature.
        /// </summary>
        public string cadenaOriginalAA { get; set; }
        public string serie { get; set; }
        public string firmado { get; set; }
    }

    [Serializable]
    public class candado
    {
        /// <summary>
        /// Each candado carries its seal as the text of a valorCandado child element.
        /// </summary>
        public string valorCandado { get; set; }
    }

    [Serializable]
    public class contenedor
    {
        public string valorContenedor { get; set; }

        /// <summary>
        /// XmlElement on an array writes one candados element per seal directly inside contenedor,
        /// with no wrapping list element. Two seals give two sibling candados elements, and a null
        /// array writes none.
        /// </summary>
        [XmlElement("candados")]
        public candado[] candados { get; set; }
    }

    [Serializable]
    public class pedimentoAmericano
    {
        public string valorPedimentoAmericano { get; set; }
        public string tipoPedimentoAmericano { get; set; }
    }

    [Serializable]
    public class pedimento
    {
        /// <summary>
        /// Every pedimento field is a string, so amounts such as importeDifDolares reach the XML
        /// exactly as the caller formatted them. No number formatting or culture is applied here.
        /// </summary>
        public string patenteAutorizacion { get; set; }
        public string documento { get; set; }
        public string numeroRemesa { get; set; }
        public string importeDifDolares { get; set; }
        public string importeEfectivoDolares { get; set; }
        public string umc { get; set; }
        public string articulo7 { get; set; }
        public string operacionARealizar { get; set; }
        public string dtaNiu { get; set; }
        public string cove { get; set; }
    }

    /// <summary>
    /// Member for member, this has the same elements as pedimento; it is the item type of
    /// datosDodaModifica.pedimentos.
    /// </summary>
    [Serializable]
    public class pedimentoModifica
    {
        public string patenteAutorizacion { get; set; }
        public string documento { get; set; }
        public string numeroRemesa { get; set; }
        public string importeDifDolares { get; set; }
        public string importeEfectivoDolares { get; set; }
        public string umc { get; set; }
        public string articulo7 { get; set; }
        public string operacionARealizar { get; set; }
        public string dtaNiu { get; set; }
        public string cove { get; set; }
    }

    // Register
    [Serializable]
    public class altaDoda
    {
        /// <summary>
        /// A single dodasAlta is serialized as one dodas element, so all DODAs of a registration
        /// share one set of credentials.
        /// </summary>
        public dodasAlta dodas { get; set; }
    }

    public partial class dodasAlta
    {
        public credenciales credenciales { get; set; }

        /// <summary>
        /// The array is flattened: each datosDodaRegistra becomes a sibling doda element after
        /// credenciales.
        /// </summary>
        [XmlElement("doda")]
        public datosDodaRegistra[] doda { get; set; }
    }

    [Serializable]
    public class datosDodaRegistra
    {
        /// <summary>
        /// General data, signature and pedimentos are three separate children of each doda element.
        /// </summary>
        public datosGeneralesRegistra datosGenerales { get; set; }
        public sellado sellado { get; set; }

        [XmlElement("pedimentos")]
        public pedimento[] pedimentos { get; set; }
    }

    public partial class datosGeneralesRegistra
    {
        /// <summary>
        /// Registration identifies the customs office by aduana and seccion; the modify, delete and
        /// status messages use other keys instead.
        /// </summary>
        public string aduana { get; set; }
        public string seccion { get; set; }
        public string caat { get; set; }
        public string numeroGafeteUnico { get; set; }
        public string despachoAduanero { get; set; }
        public string idTransporte { get; set; }
        public string fastId { get; set; }
        public string tipoOperacion { get; set; }

        /// <summary>
        /// Containers and US entries repeat as flat contenedores and pedimentoAmericano elements; a
        /// null array leaves them out entirely.
        /// </summary>
        [XmlElement("contenedores")]
        public contenedor[] contenedores { get; set; }

        [XmlElement("pedimentoAmericano")]
        public pedimentoAmericano[] pedimentoAmericano { get; set; }
    }

    // Modify
    [Serializable]
    public class modificarDoda
    {
        /// <summary>
        /// Unlike altaDoda, this flattens an array of dodasModificar, so one request can carry
        /// several dodas elements, each with its own credenciales.
        /// </summary>
        [XmlElement("dodas")]
        public dodasModificar[] dodas { get; set; }
    }

    public partial class dodasModificar
    {
        public credenciales credenciales { get; set; }

        [XmlElement("doda")]
        public datosDodaModifica[] doda { get; set; }
    }

    [Serializable]
    public class datosDodaModifica
    {
        /// <summary>
        /// The shape matches datosDodaRegistra, except that pedimentos holds pedimentoModifica
        /// items.
        /// </summary>
        public datosGeneralesModifica datosGenerales { get; set; }
        public sellado sellado { get; set; }

        [XmlElement("pedimentos")]
        public pedimentoModifica[] pedimentos { get; set; }
    }

    public partial class datosGeneralesModifica
    {
        /// <summary>
        /// numeroIntegracion names the DODA being modified; it takes the place of the
        /// registration's aduana and seccion.
        /// </summary>
        public string numeroIntegracion { get; set; }
        public string caat { get; set; }
        public string numeroGafeteUnico { get; set; }
        public string despachoAduanero { get; set; }
        public string idTransporte { get; set; }
        public string fastId { get; set; }
        public string tipoOperacion { get; set; }

        [XmlElement("contenedores")]
        public contenedor[] contenedores { get; set; }

        [XmlElement("pedimentoAmericano")]
        public pedimentoAmericano[] pedimentoAmericano { get; set; }
    }

    // Delete
    [Serializable]
    public class eliminarDoda
    {
        public dodasEliminar dodas { get; set; }
    }

    public partial class dodasEliminar
    {
        public credenciales credenciales { get; set; }

        [XmlElement("doda")]
        public datosDodaEliminar[] doda { get; set; }
    }

    [Serializable]
    public class datosDodaEliminar
    {
        /// <summary>
        /// A deletion carries general data and a signature but no pedimentos.
        /// </summary>
        public datosDodaEliminarDatosGenerales datosGenerales { get; set; }
        public sellado sellado { get; set; }
    }

    public partial class datosDodaEliminarDatosGenerales
    {
        /// <summary>
        /// Only the integration number and the customs clearance are sent to delete a DODA.
        /// </summary>
        public string numeroIntegracion { get; set; }
        public string despachoAduanero { get; set; }
    }

    // Status
    [Serializable]
    public class consultaEstatus
    {
        public dodasConsultaEstatus dodas { get; set; }
    }

    public partial class dodasConsultaEstatus
    {
        public credenciales credenciales { get; set; }

        [XmlElement("doda")]
        public datosDodaConsultaEstatus[] doda { get; set; }
    }

    [Serializable]
    public class datosDodaConsultaEstatus
    {
        /// <summary>
        /// This status request has no sellado, unlike the DPService status request.
        /// </summary>
        public datosDodaConsultaEstatusDatosGenerales datosGenerales { get; set; }
    }

    public partial class datosDodaConsultaEstatusDatosGenerales
    {
        /// <summary>
        /// The DODA is looked up by its ticket alone.
        /// </summary>
        public string ticket { get; set; }
    }

    // General query
    [Serializable]
    public class consultaGeneralDoda
    {
        public dodasConsultaGeneral dodas { get; set; }
    }

    public partial class dodasConsultaGeneral
    {
        public credenciales credenciales { get; set; }

        [XmlElement("doda")]
        public datosDodaConsultaGen[] doda { get; set; }
    }

    [Serializable]
    public class datosDodaConsultaGen
    {
        public datosDodaConsultaGenDatosGenerales datosGenerales { get; set; }
    }

    public partial class datosDodaConsultaGenDatosGenerales
    {
        /// <summary>
        /// Each of these is optional to the serializer: a null string or a null rangoFechas writes
        /// no element.
        /// </summary>
        public string numeroIntegracion { get; set; }
        public rangosFechasConsultaGeneral rangoFechas { get; set; }
        public string aduana { get; set; }
        public string seccion { get; set; }
    }

    [Serializable]
    public class rangosFechasConsultaGeneral
    {
        /// <summary>
        /// DateTime is a value type, so both dates are always written as xs:dateTime text; an unset
        /// date goes out as DateTime.MinValue.
        /// </summary>
        public DateTime fechaInicio { get; set; }
        public DateTime fechaFin { get; set; }
    }
}

namespace SupplyTrack.Objects.DPService
{
    public partial class sellado
    {
        /// <summary>
        /// These partial classes reuse the simple names of WSV2 in another namespace, so a file
        /// that imports both namespaces must qualify the names.
        /// </summary>
        public string cadenaOriginalAA { get; set; }
        public string serie { get; set; }
        public string firmado { get; set; }
    }

    public partial class candado
    {
        /// <summary>
        /// C# forbids a member named like its class, so the property is called candado1; XmlElement
        /// restores the element name candado inside each candados element.
        /// </summary>
        [XmlElement("candado")]
        public string candado1 { get; set; }
    }

    public partial class contenedor
    {
        public string valorContenedor { get; set; }

        [XmlElement("candados")]
        public candado[] candados { get; set; }
    }

    public partial class pedimentoAmericano
    {
        public string valorPedimentoAmericano { get; set; }
        public string tipoPedimentoAmericano { get; set; }
    }

    public partial class pedimento
    {
        /// <summary>
        /// patente replaces the WSV2 element patenteAutorizacion; the other pedimento elements keep
        /// the WSV2 names.
        /// </summary>
        public string patente { get; set; }
        public string documento { get; set; }
        public string numeroRemesa { get; set; }
        public string importeDifDolares { get; set; }
        public string importeEfectivoDolares { get; set; }
        public string umc { get; set; }
        public string campo12Apendice17 { get; set; }
        public string operacionARealizar { get; set; }
        public string dtaNiu { get; set; }
        public string cove { get; set; }
    }

    public partial class pedimentoModifica
    {
        public string patente { get; set; }
        public string documento { get; set; }
        public string numeroRemesa { get; set; }
        public string importeDifDolares { get; set; }
        public string importeEfectivoDolares { get; set; }
        public string umc { get; set; }
        public string campo12Apendice17 { get; set; }
        public string operacionARealizar { get; set; }
        public string dtaNiu { get; set; }
        public string cove { get; set; }
    }

    public partial class altaDoda
    {
        /// <summary>
        /// There is one DODA per request and no credenciales element; rfc travels inside the DODA
        /// itself.
        /// </summary>
        public datosDodaRegistra doda { get; set; }
    }

    public partial class datosDodaRegistra
    {
        public string rfc { get; set; }
        public string aduana { get; set; }
        public string seccion { get; set; }
        public string caat { get; set; }
        public string numeroGafeteUnico { get; set; }
        public string despachoAduanero { get; set; }
        public string idTransporte { get; set; }
        public string fastId { get; set; }
        public string tipoOperacion { get; set; }
        /// <summary>
        /// The signature is a direct child of the DODA, beside its data, rather than a sibling of a
        /// datosGenerales element.
        /// </summary>
        public sellado sellado { get; set; }

        [XmlElement("contenedores")]
        public contenedor[] contenedores { get; set; }

        /// <summary>
        /// This element is named pedimentosAmericanos, where WSV2 writes pedimentoAmericano.
        /// </summary>
        [XmlElement("pedimentosAmericanos")]
        public pedimentoAmericano[] pedimentosAmericanos { get; set; }

        /// <summary>
        /// Each folio becomes its own cfdisCartaPorte element with the folio as text; a null array
        /// writes none.
        /// </summary>
        [XmlElement("cfdisCartaPorte")]
        public string[] cfdisCartaPorte { get; set; }

        [XmlElement("pedimentos")]
        public pedimento[] pedimentos { get; set; }
    }

    public partial class modificarDoda
    {
        public datosDodaModifica doda { get; set; }
    }

    public partial class datosDodaModifica
    {
        public string rfc { get; set; }
        /// <summary>
        /// numeroIntegracion picks the DODA to modify; the other elements follow datosDodaRegistra,
        /// without aduana and seccion.
        /// </summary>
        public string numeroIntegracion { get; set; }
        public string caat { get; set; }
        public string numeroGafeteUnico { get; set; }
        public string despachoAduanero { get; set; }
        public string idTransporte { get; set; }
        public string fastId { get; set; }
        public string tipoOperacion { get; set; }
        public sellado sellado { get; set; }

        [XmlElement("contenedores")]
        public contenedor[] contenedores { get; set; }

        [XmlElement("pedimentosAmericanos")]
        public pedimentoAmericano[] pedimentosAmericanos { get; set; }

        [XmlElement("cfdisCartaPorte")]
        public string[] cfdisCartaPorte { get; set; }

        [XmlElement("pedimentos")]
        public pedimentoModifica[] pedimentos { get; set; }
    }

    public partial class eliminarDoda
    {
        public datosDodaEliminar doda { get; set; }
    }

    public partial class datosDodaEliminar
    {
        /// <summary>
        /// A deletion carries rfc, integration number, clearance and signature, with no containers
        /// or pedimentos.
        /// </summary>
        public string rfc { get; set; }
        public string numeroIntegracion { get; set; }
        public string despachoAduanero { get; set; }
        public sellado sellado { get; set; }
    }

    public partial class consultaEstatus
    {
        public datosDodaConsultaEstatus doda { get; set; }
    }

    public partial class datosDodaConsultaEstatus
    {
        /// <summary>
        /// Unlike the WSV2 status request, this one is signed: sellado sits beside rfc and ticket.
        /// </summary>
        public string rfc { get; set; }
        public string ticket { get; set; }
        public sellado sellado { get; set; }
    }

    public partial class consultaGeneralDoda
    {
        public datosDodaConsultaGen doda { get; set; }
    }

    public partial class datosDodaConsultaGen
    {
        /// <summary>
        /// Besides the search fields of WSV2, this general query also carries rfc and a signature.
        /// </summary>
        public string rfc { get; set; }
        public string numeroIntegracion { get; set; }
        public rangosFechasConsultaGeneral rangoFechas { get; set; }
        public string aduana { get; set; }
        public string seccion { get; set; }
        public sellado sellado { get; set; }
    }

    public partial class rangosFechasConsultaGeneral
    {
        /// <summary>
        /// Here the dates are strings, so the caller chooses their text format and a null date is
        /// omitted, unlike the DateTime range of WSV2.
        /// </summary>
        public string fechaInicio { get; set; }
        public string fechaFin { get; set; }
    }
}
