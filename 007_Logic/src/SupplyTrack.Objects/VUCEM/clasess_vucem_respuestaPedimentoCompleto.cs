/*
 * Maps the XML of pedimento query responses onto plain objects for XmlSerializer: a complete-query
 * response carries an operation number and one pedimento, and a list response carries many
 * pedimento entries. Each pedimento gathers its sections as child objects and arrays, and many
 * code-and-description pairs reuse the small info type with its clave and descripcion elements.
 * Every array member has an XmlElement attribute and no XmlArray attribute, so each item is read
 * from and written as a repeated sibling element with no enclosing list element. Members backed by
 * public fields with an initializer (Encabezado, ImportadorExportador,
 * InformesIndustriaAutomotriz) hold a fresh instance as soon as a pedimento is constructed, so
 * they stay non-null after deserialization even when their element is absent, and they are written
 * back out as elements. Decimal, int and DateTime members are value types, so a missing element
 * leaves them at zero or DateTime.MinValue, and serialization always emits them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.VUCEM
{
    /// <summary>
    /// Top-level shape of the complete-pedimento answer: numeroOperacion is kept as text rather
    /// than a number, so leading zeros or other characters pass through unchanged, and a single
    /// pedimento element fills the pedimento property. The XmlRoot name must match the root element
    /// of the incoming document, or XmlSerializer rejects it when this type is the serializer's
    /// root type.
    /// </summary>
    [XmlRootAttribute("consultarPedimentoCompletoRespuesta")]
    public class consultarPedimentoCompletoRespuesta
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "numeroOperacion")]
        public string NumeroOperacion { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pedimento", typeof(pedimento), ElementName = "pedimento")]
        public pedimento pedimento { get; set; }
    }

    /// <summary>
    /// List-style answer in which each pedimento element directly under the root becomes one array
    /// entry, in document order. For example, a root holding three pedimento children yields an
    /// array of length three, each deserialized with the same rules as the single-pedimento
    /// response.
    /// </summary>
    [XmlRootAttribute("consultarPedimentosRespuesta")]
    public class consultarPedimentosRespuesta
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pedimento", typeof(pedimento), ElementName = "pedimento")]
        public pedimento[] Pedimento { get; set; }
    }

    /// <remarks/>
    [XmlRootAttribute("pedimento")]
    public class pedimento
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute( ElementName = "pedimento")]
        public string PedimentoField { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("encabezado",typeof(encabezado), ElementName = "encabezado")]
        public encabezado Encabezado = new encabezado();
       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute( ElementName = "observaciones")]
        public string observaciones { get; set; }
       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute( ElementName = "petente")]
        public string Patente { get; set; }
       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "numeroDocumentoAgente")]
        public string NumeroDocumentoAgente { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aduana",typeof(info),ElementName = "aduana")]
        public info Aduana { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("importadorExportador", typeof(importadorExportador), ElementName = "importadorExportador")]
        public importadorExportador ImportadorExportador = new importadorExportador();
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tasas",typeof(tasas),ElementName = "tasas")]
        public tasas[] Tasas { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identificadores",typeof(identificador),ElementName = "identificadores")]
        public identificador Identificador { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("descargos",typeof(descargo),ElementName = "descargos")]
        public descargo[] Descargos { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("determinacionesContribucionesArticulo303", typeof(determinacionesContribucionesArticulo303),ElementName = "determinacionesContribucionesArticulo303")]
        public determinacionesContribucionesArticulo303[] DeterminacionesContribucionesArticulo303 { get; set; }
       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pedimentoComplemetario", typeof(pedimentoComplemetario), ElementName = "pedimentoComplemetario")]
        public pedimentoComplemetario PedimentoComplemetario { get; set; }
       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("informesIndustriaAutomotriz", typeof(informesIndustriaAutomotriz), ElementName = "informesIndustriaAutomotriz")]
        public informesIndustriaAutomotriz InformesIndustriaAutomotriz = new informesIndustriaAutomotriz();
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partidas",ElementName = "partidas")]
        public int[] Partidas { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contenedores",typeof(contenedor),ElementName = "contenedores")]
        public contenedor[] Contenedor { get; set; }
        
       /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cuentasAduaneras",typeof(cuentasAduaneras),ElementName = "cuentasAduaneras")]
        public cuentasAduaneras[] CuentasAduaneras { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("destinatarios", typeof(destinatarios),ElementName = "destinatarios")]
        public destinatarios[] Destinatarios { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectificacion",typeof(rectificacion),ElementName = "rectificacion")]
        public rectificacion Rectificacion { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("previoConsolidado",typeof(previoConsolidado),ElementName = "previoConsolidado")]
        public previoConsolidado PrevioConsolidado { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("diferenciasContribuciones",typeof(diferenciasContribuciones),ElementName = "diferenciasContribuciones")]
        public diferenciasContribuciones[] DiferenciasContribuciones { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("facturas",typeof(facturas),ElementName = "facturas")]
        public facturas[] Facturas { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("guias",typeof(guias),ElementName = "guias")]
        public guias[] Guias { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportes",typeof(transportes),ElementName = "transportes")]
        public transportes[] Transportes { get; set; }
    }
    /// <remarks/>

     [XmlRootAttribute]
    public class info
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "clave")]
         public string Clave { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "descripcion")]
         public string Descripcion { get; set; }
        
    }

    /// <summary>
    /// One contribution line of a pedimento: what is charged, the kind of rate, the rate itself,
    /// how it is paid and the resulting amount. Contribucion, TipoTasas and formaPago are info
    /// pairs, so each reads its own clave and descripcion children. tasaAplicable and importe are
    /// decimals, so an element that is missing reads as 0 and cannot be told apart from a real zero
    /// rate or amount. The XmlRoot name only matters when tasas is serialized as a document by
    /// itself; inside a pedimento, the XmlElement on the Tasas member decides the element name.
    /// </summary>
    [XmlRootAttribute("tasas")]
    public class tasas
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contribucion",typeof(info),ElementName = "contribucion")]
        public info Contribucion { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tipoTasa",typeof(info),ElementName = "tipoTasa")]
        public info TipoTasas { get; set; }
       
       /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tasaAplicable",ElementName = "tasaAplicable")]
        public decimal tasaAplicable { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formaPago",typeof(info),ElementName = "formaPago")]
        public info formaPago { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("importe",ElementName = "importe")]
        public decimal importe { get; set; }
    }

    /// <summary>
    /// Wrapper for the identifier list: the pedimento member maps one identificadores element to
    /// this type, and inside it every nested identificadores element becomes one entry of the
    /// Identificadores array. The expected XML therefore nests elements with the same name, for
    /// example an outer identificadores holding two inner identificadores elements gives an array
    /// of length two.
    /// </summary>
    [XmlRootAttribute("identificadores")] 
    public class identificador
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identificadores", typeof(identificadores)
            , ElementName = "identificadores")]
        public identificadores[] Identificadores { get; set; }
    }

    /// <summary>
    /// A single identifier entry: a coded key as an info pair plus up to three free-text
    /// complements. A complement whose element is missing stays null, and whatever text is present
    /// is kept exactly as received.
    /// </summary>
    [XmlRootAttribute("identificadores")] 
    public class identificadores
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("claveIdentificador",typeof(info),ElementName = "claveIdentificador")]
        public info ClaveIdentificador { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "complemento1")]
        public string complemento1 { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "complemento2")]
        public string complemento2 { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "complemento3")]
        public string complemento3 { get; set; }
    }

    /// <summary>
    /// Points back to an earlier pedimento that this one discharges, identified by its original
    /// agent number, pedimento number, customs office, document key, payment date and tariff
    /// fraction, together with the unit and quantity being discharged. Element names are
    /// case-sensitive, so the unit must arrive as UnidadMedida, with a capital U, for it to bind.
    /// FechaPagoOriginal and Cantidad are value types, so if their elements are missing they read
    /// as DateTime.MinValue and 0 rather than null.
    /// </summary>
    [XmlRootAttribute("descargo")]
    public class descargo 
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "patenteOriginal")]
        public string PatenteOriginal { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "pedimentoOriginal")]
        public string PedimentoOriginal { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aduanaOriginal",typeof(info),ElementName = "aduanaOriginal")]
        public info AduanaOriginal { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("claveDocumentoOriginal",typeof(info),ElementName = "claveDocumentoOriginal")]
        public info ClaveDocumentoOriginal { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "fechaPagoOriginal")]
        public System.DateTime FechaPagoOriginal { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "fraccionOriginal")]
        public string FraccionOriginal { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedida",typeof(info),ElementName = "UnidadMedida")]
        public info UnidadMedida { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "cantidad")]
        public decimal Cantidad { get; set; }
    }

    /// <summary>
    /// Automotive-industry report block of a pedimento, covering the proxy CURP, the customs
    /// offices of clearance and of entry or exit, the importer or exporter RFC, the document key
    /// and the exchange rate. The three info members are public fields that start out as new
    /// instances, so after deserialization each is non-null even when its element is absent, and
    /// serializing writes each one out as an element. tipoCambio is a decimal and reads as 0 when
    /// its element is missing.
    /// </summary>
    [XmlRootAttribute("documentosPago")]
    public class informesIndustriaAutomotriz 
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "curpApoderadoMandatario")]
        public string curpApoderadoMandatario { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aduanaDespacho", typeof(info), ElementName = "aduanaDespacho")]
        public info AduanaDespacho = new info();
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "rfcImportadorExportador")]
        public string rfcImportadorExportador { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("claveDocumento", typeof(info), ElementName = "claveDocumento")]
        public info ClaveDocumento = new info();
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "tipoCambio")]
        public decimal tipoCambio { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aduanaEntradaSalida" ,typeof(info),ElementName = "aduanaEntradaSalida")]
        public info AduanaEntradaSalida = new info();
    }

    /// <summary>
    /// One determination line for contributions, holding the destination country, tariff fraction
    /// and its sequence, the value of non-originating goods, the IGI amount, the total tariff, the
    /// currency and the exempt amount. secuenciaFracionArancelaria is an int, and the five amounts
    /// are decimals, so any of them reads as 0 when its element is missing. PaisDestino and moneda
    /// stay null if their elements are absent, because neither starts out as a new instance.
    /// </summary>
    [XmlRootAttribute("determinacionContribucionesArticulo303")]
    public class determinacionesContribucionesArticulo303
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("paisDestino",typeof(info),ElementName = "paisDestino")]
        public info PaisDestino { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "fraccionArancelaria")]
        public string fraccionArancelaria { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "secuenciaFracionArancelaria")]
        public int secuenciaFracionArancelaria { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "valorMercanciaNoOriginaria")]
        public decimal valorMercanciaNoOriginaria { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "montoIGI")]
        public decimal montoIGI { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "totalArancelEUCanada")]
        public decimal totalArancelEUCanada { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("moneda",typeof(info),ElementName = "moneda")]
        public info moneda { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "montoExento")]
        public decimal montoExento { get; set; }
    }
}
