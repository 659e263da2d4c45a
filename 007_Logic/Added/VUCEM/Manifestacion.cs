// Written for the build: the parts of the VUCEM value-manifest messages (registro and consulta) that the first-commit
// message classes (Manifestacion.cs, aa.cs, peticionBase.cs, Errores.cs) name and 013's NManifestacionValorBLL fills.
// XML-serializable classes, in the form of the xsd-generated ones beside them.
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.VUCEM
{
    /// <summary>The electronic signature (e.firma) of a VUCEM request.</summary>
    [Serializable]
    public class firmaElectronica
    {
        /// <summary>
        /// Here the certificate and signature are plain strings, whereas the FirmaElectronica of
        /// IngresoManifestacionService carries them as byte arrays.
        /// </summary>
        public string certificado;
        public string cadenaOriginal;
        public string firma;
    }
}

namespace SupplyTrack.Objects.VUCEM.IngresoManifestacionService
{
    [Serializable]
    public class FirmaElectronica
    {
        /// <summary>
        /// XmlSerializer writes the bytes as base64 text inside the element and decodes that text
        /// back into bytes on reading.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] certificado;
        public string cadenaOriginal;
        [XmlElement(DataType = "base64Binary")] public byte[] firma;
    }

    [Serializable]
    public class ImportadorExportador
    {
        public string rfc;
    }

    [Serializable]
    public class DatosManifestacionValor
    {
        /// <summary>
        /// XmlElement on an array makes each item a sibling element with this name directly under
        /// the parent, with no wrapping array element; a null array writes no element.
        /// </summary>
        [XmlElement("personaConsulta")] public PersonaConsulta[] personaConsulta;
        [XmlElement("documentos")] public Documento[] documentos;
        [XmlElement("informacionCove")] public InformacionCove[] informacionCove;
        public ValorEnAduana valorEnAduana;
    }

    [Serializable] public class PersonaConsulta { public string rfc; public string tipoFigura; }
    [Serializable] public class Documento { public string eDocument; }
    [Serializable] public class Pedimento { public string pedimento; public string patente; public string aduana; }

    [Serializable]
    public class InformacionCove
    {
        public string cove;
        public string incoterm;
        /// <summary>
        /// An int, so it goes out as a number and not as an XML boolean; aCargoImportador below is
        /// the same.
        /// </summary>
        public int existeVinculacion;
        public string metodoValoracion;
        [XmlElement("pedimento")] public Pedimento[] pedimento;
        [XmlElement("precioPagado")] public PrecioPagado[] precioPagado;
        [XmlElement("precioPorPagar")] public PrecioPorPagar[] precioPorPagar;
        [XmlElement("compensoPago")] public CompensoPago[] compensoPago;
        [XmlElement("incrementables")] public Incrementables[] incrementables;
        [XmlElement("decrementables")] public Decrementables[] decrementables;
    }

    [Serializable]
    public class PrecioPagado
    {
        /// <summary>
        /// DateTime fields are written by XmlSerializer in xs:dateTime form, including the time
        /// part.
        /// </summary>
        public DateTime fechaPago;
        public decimal total;
        public string tipoPago;
        public string especifique;
        public string tipoMoneda;
        public decimal tipoCambio;
    }

    [Serializable]
    public class PrecioPorPagar
    {
        public DateTime fechaPago;
        public decimal total;
        public string situacionNofechaPago;
        public string tipoPago;
        public string especifique;
        public string tipoMoneda;
        public decimal tipoCambio;
    }

    [Serializable]
    public class CompensoPago
    {
        public string tipoPago;
        public DateTime fecha;
        public string motivo;
        public string prestacionMercancia;
        public string especifique;
    }

    [Serializable]
    public class Incrementables
    {
        public string tipoIncrementable;
        public DateTime fechaErogacion;
        public decimal importe;
        public string tipoMoneda;
        public decimal tipoCambio;
        public int aCargoImportador;
    }

    [Serializable]
    public class Decrementables
    {
        public string tipoDecrementable;
        public DateTime fechaErogacion;
        public decimal importe;
        public string tipoMoneda;
        public decimal tipoCambio;
    }

    [Serializable]
    public class ValorEnAduana
    {
        /// <summary>
        /// Plain fields: nothing in these classes adds them up from the amounts listed under
        /// informacionCove, so whoever fills the message must set them.
        /// </summary>
        public decimal totalPrecioPagado;
        public decimal totalPrecioPorPagar;
        public decimal totalIncrementables;
        public decimal totalDecrementables;
        public decimal totalValorAduana;
    }

    /// <summary>The answer of VUCEM to a registered manifest: the operation number, or its errors.</summary>
    [Serializable]
    public class respuestaManifestacion : RespuestaBase
    {
        public long numeroOperacion;
        /// <summary>
        /// XmlSerializer's Specified pattern: numeroOperacion is written only when this flag is
        /// true, and it is set to true on reading when the element is present; XmlIgnore keeps the
        /// flag itself out of the XML.
        /// </summary>
        [XmlIgnore] public bool numeroOperacionSpecified;
    }
}

namespace SupplyTrack.Objects.VUCEM.ConsultaManifestacionService
{
    [Serializable]
    [XmlRoot("consultaManifestacion", Namespace = "http://ws.consultamanifestacion.manifestacion.www.ventanillaunica.gob.mx")]
    public class consultaManifestacion
    {
        /// <summary>
        /// Unqualified makes these child elements carry no namespace, while the root element takes
        /// the namespace set by XmlRoot.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] public HeaderInfo headerInfo;
        /// <summary>
        /// The element is named after the field, datosManifestacion, not after its type.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] public datosManifestacionGeneral datosManifestacion;
    }

    [Serializable]
    public class datosManifestacionGeneral
    {
        public string eDocument;
        public long numeroOperacion;
        /// <summary>
        /// Must be set to true by the caller, or the operation number is left out of the request.
        /// </summary>
        [XmlIgnore] public bool numeroOperacionSpecified;
    }

    [Serializable] public class Solicitante { public string rfc; public string nombre; }
    /// <summary>
    /// A separate type from the ImportadorExportador of IngresoManifestacionService, with nombre
    /// added, so code that uses both namespaces must qualify the name.
    /// </summary>
    [Serializable] public class ImportadorExportador { public string rfc; public string nombre; }
    [Serializable] public class DatosManifestacionValor { public string eDocument; }
    [Serializable] public class MensajeRespuesta { public string codigo; public string descripcion; }
}
