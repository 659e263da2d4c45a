// Written for the build: the VUCEM "pedimentos" request/response classes VucemBLL and SATPedimentoBLL (norbebex) use
// and no file holds. Same style as the 007 classes of this namespace (consultarPedimentoCompletoPeticion/peticionCP,
// consultarPedimentoCompletoRespuesta, pedimento, info, cuentasAduaneras, identificadores): the requests carry their
// VUCEM xml namespaces (root = service namespace, common fields = ".../oxml/comunes"); the responses are read after
// SATPedimentoVUCEM strips the namespaces, so they only name the elements. Element names follow the VUCEM
// ConsultarPartida web reference (src/tmp_service_ref/ConsultarPartida/Reference.cs).
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.VUCEM
{
    /// <summary>Petición de ListarPedimentos (consultarPedimentos).</summary>
    [XmlRoot(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")]
    public class consultarPedimentosPeticion
    {
        /// <summary>
        /// A field initialized here, so a new request always serializes a peticion element even
        /// when nothing else has been set.
        /// </summary>
        public peticionLP peticion = new peticionLP();
    }

    public class peticionLP
    {
        /// <summary>
        /// aduana, patente and rfc use the comunes namespace, which GenerateXML binds to the com
        /// prefix. The two dates below stay in the listarpedimentos namespace.
        /// </summary>
        [XmlElement("aduana", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public int aduana { get; set; }

        [XmlElement("patente", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public int patente { get; set; }

        [XmlElement("rfc", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public string rfc { get; set; }

        [XmlElement("fechaInicio", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")]
        public DateTime fechaInicio { get; set; }

        [XmlElement("fechaFin", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")]
        public DateTime fechaFin { get; set; }
    }

    /// <summary>Petición de ConsultarPartida: one partida of a pedimento, by the numeroOperacion consultarPedimentoCompleto returned.</summary>
    [XmlRoot(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpartida")]
    public class consultarPartidaPeticion
    {
        public peticionPA peticion = new peticionPA();
    }

    public class peticionPA
    {
        /// <summary>
        /// Here aduana is a string, unlike the int in peticionLP, so its text goes out as given:
        /// "070" stays "070".
        /// </summary>
        [XmlElement("aduana", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public string aduana { get; set; }

        [XmlElement("patente", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public int patente { get; set; }

        [XmlElement("pedimento", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public long pedimento { get; set; }

        /// <summary>
        /// pedimento above sits in comunes, while numeroOperacion and numeroPartida belong to the
        /// consultarpartida namespace.
        /// </summary>
        [XmlElement("numeroOperacion", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpartida")]
        public string numeroOperacion { get; set; }

        [XmlElement("numeroPartida", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpartida")]
        public int numeroPartida { get; set; }
    }

    /// <summary>
    /// The root has no namespace because SATPedimentoVUCEM strips namespaces before deserializing.
    /// The answer's first body element must be named consultarPartidaRespuesta exactly.
    /// </summary>
    [XmlRoot("consultarPartidaRespuesta")]
    public class consultarPartidaRespuesta
    {
        [XmlElement("tieneError")]
        public bool tieneError { get; set; }

        /// <summary>
        /// Stays null when the answer holds no partida element.
        /// </summary>
        [XmlElement("partida", typeof(partida))]
        public partida partida { get; set; }
    }

    [XmlRoot("partida")]
    public class partida
    {
        /// <summary>
        /// A missing int or decimal element leaves 0. An element that is present but empty reaches
        /// the serializer as "" and makes deserialization throw.
        /// </summary>
        [XmlElement(ElementName = "numeroPartida")]
        public int NumeroPartida { get; set; }

        [XmlElement(ElementName = "fraccionArancelaria")]
        public string FraccionArancelaria { get; set; }

        [XmlElement(ElementName = "subdivisionFraccion")]
        public string SubdivisionFraccion { get; set; }

        [XmlElement(ElementName = "descripcionMercancia")]
        public string DescripcionMercancia { get; set; }

        /// <summary>
        /// The typeof argument makes this element deserialize as the info class, whose own
        /// attributes then read its children.
        /// </summary>
        [XmlElement("unidadMedidaTarifa", typeof(info))]
        public info UnidadMedidaTarifa { get; set; }

        [XmlElement(ElementName = "cantidadUnidadMedidaTarifa")]
        public decimal CantidadUnidadMedidaTarifa { get; set; }

        [XmlElement("unidadMedidaComercial", typeof(info))]
        public info UnidadMedidaComercial { get; set; }

        [XmlElement(ElementName = "cantidadUnidadMedidaComercial")]
        public decimal CantidadUnidadMedidaComercial { get; set; }

        [XmlElement(ElementName = "precioUnitario")]
        public decimal PrecioUnitario { get; set; }

        [XmlElement(ElementName = "valorComercial")]
        public decimal ValorComercial { get; set; }

        [XmlElement(ElementName = "valorAduana")]
        public decimal ValorAduana { get; set; }

        [XmlElement(ElementName = "valorDolares")]
        public decimal ValorDolares { get; set; }

        [XmlElement(ElementName = "valorAgregado")]
        public decimal ValorAgregado { get; set; }

        [XmlElement(ElementName = "codigoProducto")]
        public string CodigoProducto { get; set; }

        [XmlElement(ElementName = "marca")]
        public string Marca { get; set; }

        /// <summary>
        /// Element names in the attributes, not property names, decide the match; this also holds
        /// for CantidadUMTUMC below. Matching is case-sensitive.
        /// </summary>
        [XmlElement(ElementName = "modelo")]
        public string modelo { get; set; }

        [XmlElement(ElementName = "metodoValoracion")]
        public string MetodoValoracion { get; set; }

        [XmlElement(ElementName = "vinculacion")]
        public string Vinculacion { get; set; }

        [XmlElement("paisOrigenDestino", typeof(info))]
        public info PaisOrigenDestino { get; set; }

        [XmlElement("paisVendedorComprador", typeof(info))]
        public info PaisVendedorComprador { get; set; }

        /// <summary>
        /// An array with XmlElement and no wrapper takes repeated elements directly under partida:
        /// three datosVeiculos elements give an array of three.
        /// </summary>
        [XmlElement("datosVeiculos", typeof(datosVeiculos))]
        public datosVeiculos[] DatosVeiculos { get; set; }

        [XmlElement("permisos", typeof(permisos))]
        public permisos[] Permisos { get; set; }

        [XmlElement("identificadores", typeof(identificadores))]
        public identificadores[] Identificadores { get; set; }

        [XmlElement("cuentasAduaneras", typeof(cuentasAduaneras))]
        public cuentasAduaneras[] CuentasAduaneras { get; set; }

        [XmlElement("gravamenes", typeof(gravamenes))]
        public gravamenes[] Gravamenes { get; set; }

        [XmlElement(ElementName = "observaciones")]
        public string Observaciones { get; set; }
    }

    /// <summary>
    /// XmlRoot names apply only when the type is the document root. Inside partida, the element
    /// name comes from the XmlElement on the member.
    /// </summary>
    [XmlRoot("datosVeiculos")]
    public class datosVeiculos
    {
        [XmlElement(ElementName = "vin")]
        public string vin { get; set; }

        [XmlElement(ElementName = "kilometraje")]
        public long kilometraje { get; set; }
    }

    [XmlRoot("permisos")]
    public class permisos
    {
        [XmlElement("clavePermiso", typeof(info))]
        public info ClavePermiso { get; set; }

        [XmlElement(ElementName = "firmaDescargo")]
        public string FirmaDescargo { get; set; }

        [XmlElement(ElementName = "numeroPermiso")]
        public string NumeroPermiso { get; set; }

        [XmlElement(ElementName = "valorComercialDolares")]
        public decimal ValorComercialDolares { get; set; }

        [XmlElement(ElementName = "cantidadMercanciaUnidadesTarifa")]
        public decimal CantidadUMTUMC { get; set; }
    }

    [XmlRoot("gravamenes")]
    public class gravamenes
    {
        [XmlElement("claveGravamen", typeof(info))]
        public info claveGravamen { get; set; }

        /// <summary>
        /// This attribute names the element tasas. The class name tasas2 only keeps the type apart
        /// from the other class named tasas.
        /// </summary>
        [XmlElement("tasas", typeof(tasas2))]
        public tasas2[] tasas { get; set; }

        [XmlElement("importes", typeof(importes))]
        public importes[] importes { get; set; }
    }

    /// <summary>A tasa of a gravamen of a partida (the pedimento's own tasas are <see cref="SupplyTrack.Objects.VUCEM.tasas"/>).</summary>
    [XmlRoot("tasas")]
    public class tasas2
    {
        [XmlElement("clave", typeof(info))]
        public info clave { get; set; }

        [XmlElement(ElementName = "tasaAplicable")]
        public decimal tasaAplicable { get; set; }
    }

    [XmlRoot("importes")]
    public class importes
    {
        [XmlElement("formaPago", typeof(info))]
        public info formaPago { get; set; }

        /// <summary>
        /// XmlSerializer parses decimals with XmlConvert, so the value needs a dot as decimal
        /// separator whatever the thread culture.
        /// </summary>
        [XmlElement(ElementName = "importe")]
        public decimal importe { get; set; }
    }
}
