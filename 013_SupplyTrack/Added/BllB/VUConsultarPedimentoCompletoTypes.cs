// Written for the build: the data contracts of the VUCEM ConsultarPedimentoCompleto answer that its first-commit part
// (src/_bin/Debug/Generated_Code/ConsultarPedimentoCompletoRespuesta.cs: PedimentoCompleto, ImportadorExportador) names
// and no first-commit file holds. The elements are the ones of the same answer as 007 reads it
// (SupplyTrack.Objects.VUCEM: domiclio, tasas, destinatarios, facturas, transportes, guias, identificadores,
// cuentasAduaneras, descargo, diferenciasContribuciones, informesIndustriaAutomotriz,
// determinacionesContribucionesArticulo303); catalog entries use the catalog types of this reference (Pais, Aduana,
// ClaveDocumento, UnidadMedida, FormaPago, Moneda, Gravamen) or a clave/descripcion type of their own, as wsdl.exe does.
using System;
using System.Xml.Serialization;

namespace SupplyTrack.VU.ConsultarPedimentoCompleto
{
    /// <summary>An address (the element is spelled "Domiclio" in the reference).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Domiclio
    {
        public string calle { get; set; }
        public string numeroExterior { get; set; }
        public string numeroInterior { get; set; }
        public string ciudadMunicipio { get; set; }
        public string codigoPostal { get; set; }
        public string pais { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class TipoTasa
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class TerminoFacturacion
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class ClaveIdentificador
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class InstitucionEmisora
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    /// <summary>A rate of a contribution of the pedimento and its amount.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Tasa
    {
        public Gravamen contribucion { get; set; }
        public TipoTasa tipoTasa { get; set; }
        public decimal tasaAplicable { get; set; }
        public FormaPago formaPago { get; set; }
        public decimal importe { get; set; }
    }

    /// <summary>A supplier or buyer of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class ProveedorComprador
    {
        public string identificadorFiscal { get; set; }
        public string proveedorComprador { get; set; }
        public Domiclio domicilio { get; set; }
        public Pais pais { get; set; }
    }

    /// <summary>A consignee of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Destinatario
    {
        public string identificadorFiscal { get; set; }
        public string nombre { get; set; }
        public Domiclio domicilio { get; set; }
        public string entidadFederativa { get; set; }
        public Pais pais { get; set; }
    }

    /// <summary>An invoice of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Factura
    {
        public DateTime fecha { get; set; }
        public string numero { get; set; }
        public TerminoFacturacion terminoFacturacion { get; set; }
        public Moneda moneda { get; set; }
        public decimal valorDolares { get; set; }
        public decimal valorMonedaExtranjera { get; set; }
        public string identificadorFiscalProveedorComprador { get; set; }
        public string proveedorComprador { get; set; }
    }

    /// <summary>A means of transport of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Transporte
    {
        public string identificador { get; set; }
        public Pais paisTransporte { get; set; }
        public string nombre { get; set; }
        public string rfcTransportista { get; set; }
        public string curpTransportista { get; set; }
        public string domicilioTransportista { get; set; }
        public string candados { get; set; }
    }

    /// <summary>A guide or manifest of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Guia
    {
        public string guiaManifiesto { get; set; }
        public string tipoGuia { get; set; }
    }

    /// <summary>An identifier of the pedimento with its complements.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Identificador
    {
        public ClaveIdentificador claveIdentificador { get; set; }
        public string complemento1 { get; set; }
        public string complemento2 { get; set; }
        public string complemento3 { get; set; }
    }

    /// <summary>A customs guarantee account of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class CuentaAduanera
    {
        public string numeroCuenta { get; set; }
        public string folioConstancia { get; set; }
        public DateTime fechaConstancia { get; set; }
        public string tipoCuenta { get; set; }
        public string tipoGarantia { get; set; }
        public decimal totalGarantia { get; set; }
        public decimal cantidadUMC { get; set; }
        public InstitucionEmisora institucionEmisora { get; set; }
    }

    /// <summary>A discharge of a previous pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Descargo
    {
        public string patenteOriginal { get; set; }
        public string pedimentoOriginal { get; set; }
        public Aduana aduanaOriginal { get; set; }
        public ClaveDocumento claveDocumentoOriginal { get; set; }
        public DateTime fechaPagoOriginal { get; set; }
        public string fraccionOriginal { get; set; }
        public UnidadMedida unidadMedida { get; set; }
        public decimal cantidad { get; set; }
    }

    /// <summary>A compensation of a contribution against a previous pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Compensacion
    {
        public Gravamen claveGravamen { get; set; }
        public string patenteOriginal { get; set; }
        public string pedimentoOriginal { get; set; }
        public Aduana aduanaOriginal { get; set; }
        public DateTime fechaPagoOriginal { get; set; }
        public decimal importe { get; set; }
    }

    /// <summary>A payment document of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class DocumentoPago
    {
        public FormaPago formaPago { get; set; }
        public string numeroDocumento { get; set; }
        public DateTime fechaDocumento { get; set; }
        public decimal importe { get; set; }
    }

    /// <summary>A difference of a contribution (rectifications).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class DiferenciaContribucion
    {
        public Gravamen claveGravamen { get; set; }
        public decimal importePago { get; set; }
        public FormaPago formaPago { get; set; }
    }

    /// <summary>A sufficient proof (of the duties paid abroad) of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class PruebaSuficiente
    {
        public Pais paisDestino { get; set; }
        public string numeroPedimentoEUAC { get; set; }
        public DateTime fechaDocumento { get; set; }
    }

    /// <summary>The automotive industry report of the pedimento.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class InformeIndustriaAutomitriz
    {
        public string curpApoderadoMandatario { get; set; }
        public Aduana aduanaDespacho { get; set; }
        public string rfcImportadorExportador { get; set; }
        public ClaveDocumento claveDocumento { get; set; }
        public decimal tipoCambio { get; set; }
        public Aduana aduanaEntradaSalida { get; set; }
    }

    /// <summary>A determination of contributions (article 303 of the free trade agreements).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class DeterminacionContribucionesArticulo303
    {
        public Pais paisDestino { get; set; }
        public string fraccionArancelaria { get; set; }
        public int secuenciaFracionArancelaria { get; set; }
        public decimal valorMercanciaNoOriginaria { get; set; }
        public decimal montoIGI { get; set; }
        public decimal totalArancelEUCanada { get; set; }
        public Moneda moneda { get; set; }
        public decimal montoExento { get; set; }
    }
}
