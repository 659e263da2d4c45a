/*
 * Defines classes that System.Xml.Serialization.XmlSerializer maps to and from XML elements for
 * customs document data: a complementary record, a header, the importer or exporter, addresses,
 * containers, customs accounts, dates, recipients, rectifications, contribution differences,
 * invoices, guides and transports. Most classes keep values in private backing fields behind
 * public properties, and each property or public field carries an XmlElement name that fixes the
 * element it reads and writes. Classes nest through shared types such as domiclio, fechas and
 * info, so one object graph becomes one XML tree. Each class relies on its implicit parameterless
 * constructor, which XmlSerializer needs to create instances while reading.
 */
using System;
using System.Resources;

using System.Xml;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.VUCEM
{
    /// <summary>
    /// The XmlRoot name is used only when an instance is serialized as the top-level document. When
    /// the class appears as a member of another class, the member's own XmlElement name is written
    /// instead.
    /// </summary>
    [XmlRoot("pedimentoComplemetario")]
    public class pedimentoComplemetario
    {
        /// <summary>
        /// Reference-typed backing fields start as null. XmlSerializer leaves out a null member
        /// entirely, so unset strings and info values produce no element at all.
        /// </summary>
        private info _Clavedocumento;
        /// <summary>
        /// Decimal is a value type, so it is always written, even when never assigned. An unset
        /// rate comes out as &lt;tipoCambio&gt;0&lt;/tipoCambio&gt;.
        /// </summary>
        private decimal _tipoCambio;
        private string _curpImportadorExportador;
        private string _rfcImportadorExportador;
        private string _razonSocialImportadorExportador;
        private string _curpApoderadoMandatario;
        private string _rfcAgenteAduanalSocFactura;


        /// <summary>
        /// This element name is all lower case. XML names are case-sensitive, so it is a different
        /// element from the claveDocumento that encabezado and rectificacion use.
        /// </summary>
        [XmlElement(ElementName = "clavedocumento", Type = typeof(info))]
        public info Clavedocumento { get { return this._Clavedocumento; } set { this._Clavedocumento = value; } }
        [XmlElement(ElementName = "tipoCambio")]
        public decimal tipoCambio { get { return this._tipoCambio; } set { this._tipoCambio = value; } }
        [XmlElement(ElementName = "curpImportadorExportador")]
        public string curpImportadorExportador { get { return this._curpImportadorExportador; } set { this._curpImportadorExportador = value; } }
        [XmlElement(ElementName = "rfcImportadorExportador")]
        public string rfcImportadorExportador { get { return this._rfcImportadorExportador; } set { this._rfcImportadorExportador = value; } }
        [XmlElement(ElementName = "razonSocialImportadorExportador")]
        public string razonSocialImportadorExportador { get { return this._razonSocialImportadorExportador; } set { this._razonSocialImportadorExportador = value; } }
        [XmlElement(ElementName = "curpApoderadoMandatario")]
        public string curpApoderadoMandatario { get { return this._curpApoderadoMandatario; } set { this._curpApoderadoMandatario = value; } }
        [XmlElement(ElementName = "rfcAgenteAduanalSocFactura")]
        public string rfcAgenteAduanalSocFactura { get { return this._rfcAgenteAduanalSocFactura; } set { this._rfcAgenteAduanalSocFactura = value; } }

    }

    /// <summary>
    /// This header mixes public fields that are created at construction with properties whose
    /// backing fields start empty, so its members behave differently when left unset.
    /// </summary>
    [XmlRoot("encabezado")]
    public class encabezado
    {
        private string _CurpApoderadomandatario;
        private decimal _tipoCambio;
        private decimal _pesoBruto;

        /// <summary>
        /// These public fields are initialized with new instances, so they are never null and their
        /// elements are always written, even if nothing was assigned. When reading XML that lacks
        /// the element, the field keeps the fresh instance created by the initializer.
        /// </summary>
        [XmlElement(ElementName = "tipoOperacion", Type = typeof(info))]
        public info TipoOperacion = new info();
        [XmlElement(ElementName = "claveDocumento", Type = typeof(info))]
        public info ClaveDocumento = new info();
        /// <summary>
        /// This name ends in a lower-case "mandatario", while pedimentoComplemetario uses
        /// curpApoderadoMandatario. Because matching is case-sensitive, the two only read input
        /// spelled exactly as each is written.
        /// </summary>
        [XmlElement(ElementName = "curpApoderadomandatario")]
        public string CurpApoderadomandatario { get { return this._CurpApoderadomandatario; } set { this._CurpApoderadomandatario = value; } }
        [XmlElement(ElementName = "destino", Type = typeof(info))]
        public info Destino = new info();
        [XmlElement(ElementName = "tipoCambio")]
        public decimal tipoCambio { get { return this._tipoCambio; } set { this._tipoCambio = value; } }
        /// <summary>
        /// XmlSerializer formats decimals with invariant culture. A weight of 1250.75 is written as
        /// 1250.75 with a dot, whatever the machine's locale.
        /// </summary>
        [XmlElement(ElementName = "pesoBruto")]
        public decimal pesoBruto { get { return this._pesoBruto; } set { this._pesoBruto = value; } }
        [XmlElement(ElementName = "aduanaEntradaSalida", Type = typeof(info))]
        public info AduanaEntradaSalida = new info();
        /// <summary>
        /// The XML names come only from the ElementName strings. Renaming a C# member leaves the
        /// output unchanged, but editing one of these strings changes which element is written and
        /// which one is accepted when reading.
        /// </summary>
        [XmlElement(ElementName = "medioTrasnporteArribo", Type = typeof(info))]
        public info MedioTrasnporteArribo = new info();
        [XmlElement(ElementName = "medioTrasnporteEntrada", Type = typeof(info))]
        public info MedioTrasnporteEntrada = new info();
        [XmlElement(ElementName = "medioTrasnporteSalida", Type = typeof(info))]
        public info MedioTrasnporteSalida = new info();


    }

    /// <summary>
    /// Domicilio, AduanaDespacho and Pais are created up front, so they always appear in the
    /// output. The remaining reference members are omitted until they are assigned.
    /// </summary>
    [XmlRoot("importadorExportador")]
    public class importadorExportador
    {
        private string _Rfc;
        private string _Curp;
        private string _RazonSocial;
        private decimal _Seguros;
        private decimal _Fletes;
        private decimal _Embalajes;
        private decimal _Incrementables;
        private string _Bultos;
        private fechas[] _Fechas;
        private decimal _Efectivo;
        private decimal _Otros;
        private decimal _Total;
        [XmlElement(ElementName = "rfc")]
        public string Rfc { get { return this._Rfc; } set { this._Rfc = value; } }
        [XmlElement(ElementName = "curp")]
        public string Curp { get { return this._Curp; } set { this._Curp = value; } }
        [XmlElement(ElementName = "razonSocial")]
        public string RazonSocial { get { return this._RazonSocial; } set { this._RazonSocial = value; } }
        /// <summary>
        /// The nested address is written under the name given here. The XmlRoot on domiclio has no
        /// effect in this position.
        /// </summary>
        [XmlElement(ElementName = "domicilio", Type = typeof(domiclio))]
        public domiclio Domicilio = new domiclio();
        /// <summary>
        /// Only input whose element is spelled exactly aaduanaDespacho fills this field.
        /// rectificacion and previoConsolidado map their members to aduanaDespacho instead.
        /// </summary>
        [XmlElement(ElementName = "aaduanaDespacho", Type = typeof(info))]
        public info AduanaDespacho = new info();
        [XmlElement(ElementName = "seguros")]
        public decimal Seguros { get { return this._Seguros; } set { this._Seguros = value; } }
        [XmlElement(ElementName = "fletes")]
        public decimal Fletes { get { return this._Fletes; } set { this._Fletes = value; } }
        [XmlElement(ElementName = "embalajes")]
        public decimal Embalajes { get { return this._Embalajes; } set { this._Embalajes = value; } }
        [XmlElement(ElementName = "incrementables")]
        public decimal Incrementables { get { return this._Incrementables; } set { this._Incrementables = value; } }
        /// <summary>
        /// The package count is held as text and written exactly as given. No numeric check or
        /// formatting is applied here.
        /// </summary>
        [XmlElement(ElementName = "bultos")]
        public string Bultos { get { return this._Bultos; } set { this._Bultos = value; } }
        /// <summary>
        /// Because XmlElement rather than XmlArray is applied to the array, each entry becomes its
        /// own &lt;fechas&gt; element directly inside importadorExportador, with no wrapping
        /// element. An array of two entries yields two sibling &lt;fechas&gt; elements, and a null
        /// array yields none.
        /// </summary>
        [XmlElement(ElementName = "fechas", Type = typeof(fechas))]
        public fechas[] Fechas { get { return this._Fechas; } set { this._Fechas = value; } }
        [XmlElement(ElementName = "pais", Type = typeof(info))]
        public info Pais = new info();
        /// <summary>
        /// Efectivo, Otros and Total are stored exactly as they are set. Nothing in this class
        /// derives Total from the other amounts.
        /// </summary>
        [XmlElement(ElementName = "efectivo")]
        public decimal Efectivo { get { return this._Efectivo; } set { this._Efectivo = value; } }
        [XmlElement(ElementName = "otros")]
        public decimal Otros { get { return this._Otros; } set { this._Otros = value; } }
        [XmlElement(ElementName = "total")]
        public decimal Total { get { return this._Total; } set { this._Total = value; } }


    }

    /// <summary>
    /// importadorExportador and destinatarios both use this address type. Here Pais is plain text,
    /// while the other classes hold their country as an info element.
    /// </summary>
    [XmlRoot("domicilio")]
    public class domiclio
    {
        private string _Calle;
        private string _NumeroExterior;
        private string _NumeroInterior;
        private string _CiudadMunicipio;
        private string _CodigoPostal;
        private string _Pais;
        [XmlElement(ElementName = "calle")]
        public string Calle { get { return this._Calle; } set { this._Calle = value; } }
        [XmlElement(ElementName = "numeroExterior")]
        public string NumeroExterior { get { return this._NumeroExterior; } set { this._NumeroExterior = value; } }
        [XmlElement(ElementName = "numeroInterior")]
        public string NumeroInterior { get { return this._NumeroInterior; } set { this._NumeroInterior = value; } }
        [XmlElement(ElementName = "ciudadMunicipio")]
        public string CiudadMunicipio { get { return this._CiudadMunicipio; } set { this._CiudadMunicipio = value; } }
        [XmlElement(ElementName = "codigoPostal")]
        public string CodigoPostal { get { return this._CodigoPostal; } set { this._CodigoPostal = value; } }
        [XmlElement(ElementName = "pais")]
        public string Pais { get { return this._Pais; } set { this._Pais = value; } }

    }

    /// <summary>
    /// The identifier is text, and the container type is an info element that is omitted when null.
    /// </summary>
    [XmlRoot("contenedor")]
    public class contenedor
    {
        private string _Identificador;
        private info _TipoContenedor;
        [XmlElement(ElementName = "identificador")]
        public string Identificador { get { return this._Identificador; } set { this._Identificador = value; } }
        [XmlElement(ElementName = "tipoContenedor", Type = typeof(info))]
        public info TipoContenedor { get { return this._TipoContenedor; } set { this._TipoContenedor = value; } }

    }

    /// <summary>
    /// Unlike most classes here, this one exposes public fields directly, and XmlSerializer maps
    /// them the same way it maps properties.
    /// </summary>
    [XmlRoot("cuentasAduaneras")]
    public class cuentasAduaneras
    {
        [XmlElement(ElementName = "numeroCuenta")]
        public string numeroCuenta;
        [XmlElement(ElementName = "folioConstancia")]
        public string folioConstancia;
        /// <summary>
        /// DateTime cannot be null, so this element is always written. An unset value is
        /// DateTime.MinValue, which is serialized as 0001-01-01T00:00:00.
        /// </summary>
        [XmlElement(ElementName = "fechaConstancia")]
        public DateTime fechaConstancia;
        [XmlElement(ElementName = "tipoCuenta")]
        public string tipoCuenta;
        [XmlElement(ElementName = "tipoGarantia")]
        public string tipoGarantia;
        [XmlElement(ElementName = "totalGarantia")]
        public decimal totalGarantia;
        [XmlElement(ElementName = "cantidadUMC")]
        public decimal cantidadUMC;
        private info _InstitucionEmisora;
        /// <summary>
        /// This is the only member of the class with a backing field. It stays null, and is
        /// therefore left out of the output, until it is assigned.
        /// </summary>
        [XmlElement(ElementName = "institucionEmisora", Type = typeof(info))] public info InstitucionEmisora { get { return this._InstitucionEmisora; } set { this._InstitucionEmisora = value; } }
    }

    /// <summary>
    /// Pairs one date with an info type. Instances serve as the repeated items of
    /// importadorExportador.Fechas.
    /// </summary>
    [XmlRoot("fechas")]
    public class fechas
    {
        /// <summary>
        /// This date is not nullable, so every fechas item writes a date. An item created without
        /// one carries DateTime.MinValue.
        /// </summary>
        private DateTime _Fecha;
        private info _Tipo;
        [XmlElement(ElementName = "fecha")]
        public DateTime Fecha { get { return this._Fecha; } set { this._Fecha = value; } }
        [XmlElement(ElementName = "tipo", Type = typeof(info))]
        public info Tipo { get { return this._Tipo; } set { this._Tipo = value; } }

    }

    /// <summary>
    /// Unlike importadorExportador, Domicilio here is not pre-created. The recipient's address is
    /// therefore omitted until a domiclio is assigned.
    /// </summary>
    [XmlRoot("destinatarios")]
    public class destinatarios
    {
        private string _IdentificadorFiscal;
        private string _Nombre;
        private domiclio _Domicilio;
        private string _EntidadFederativa;
        private info _Pais;
        [XmlElement(ElementName = "identificadorFiscal")]
        public string IdentificadorFiscal { get { return this._IdentificadorFiscal; } set { this._IdentificadorFiscal = value; } }
        [XmlElement(ElementName = "nombre")]
        public string Nombre { get { return this._Nombre; } set { this._Nombre = value; } }
        [XmlElement(ElementName = "domicilio", Type = typeof(domiclio))]
        public domiclio Domicilio { get { return this._Domicilio; } set { this._Domicilio = value; } }
        [XmlElement(ElementName = "entidadFederativa")]
        public string EntidadFederativa { get { return this._EntidadFederativa; } set { this._EntidadFederativa = value; } }
        [XmlElement(ElementName = "pais", Type = typeof(info))]
        public info Pais { get { return this._Pais; } set { this._Pais = value; } }

    }


    /// <summary>
    /// Every member is a reference or nullable type, so a freshly created rectificacion has all its
    /// members empty.
    /// </summary>
    [XmlRoot("rectificacion")]
    public class rectificacion
    {
        private info _AduanaOriginal;
        private info _AduanaDespacho;
        private info _ClaveDocumento;
        /// <summary>
        /// Making these dates nullable means they can hold no date at all, rather than defaulting
        /// to DateTime.MinValue the way fechaConstancia and fechas.Fecha do.
        /// </summary>
        private DateTime? _FechaPago;
        private string _PedimentoOriginal;
        private string _PatenteOriginal;
        private DateTime? _FechaOriginal;
        [XmlElement(ElementName = "aduanaOriginal", Type = typeof(info))]
        public info AduanaOriginal { get { return this._AduanaOriginal; } set { this._AduanaOriginal = value; } }
        [XmlElement(ElementName = "aduanaDespacho", Type = typeof(info))]
        public info AduanaDespacho { get { return this._AduanaDespacho; } set { this._AduanaDespacho = value; } }
        [XmlElement(ElementName = "claveDocumento", Type = typeof(info))]
        public info ClaveDocumento { get { return this._ClaveDocumento; } set { this._ClaveDocumento = value; } }
        [XmlElement(ElementName = "fechaPago")]
        public Nullable<DateTime> FechaPago { get { return this._FechaPago; } set { this._FechaPago = value; } }
        /// <summary>
        /// The original document number and patent are kept as text, so any leading zeros are
        /// preserved exactly as supplied.
        /// </summary>
        [XmlElement(ElementName = "pedimentoOriginal")]
        public string PedimentoOriginal { get { return this._PedimentoOriginal; } set { this._PedimentoOriginal = value; } }
        [XmlElement(ElementName = "patenteOriginal")]
        public string PatenteOriginal { get { return this._PatenteOriginal; } set { this._PatenteOriginal = value; } }
        [XmlElement(ElementName = "fechaOriginal")]
        public Nullable<DateTime> FechaOriginal { get { return this._FechaOriginal; } set { this._FechaOriginal = value; } }

    }

    [XmlRoot("previoConsolidado")]
    public class previoConsolidado
    {
        private info _AduanaDespacho;
        private string _TipoOperacion;
        private info _ClaveDocumento;
        private string _RfcImportadorExportador;
        private info _AduanaEntradaSalida;
        private string _CurpImportadorExportador;
        private string _CurpApdoeradoMandatario;
        private string _Destino;
        private string _RfcAgenteAduanalSociedadFactura;
        [XmlElement(ElementName = "aduanaDespacho", Type = typeof(info))]
        private info AduanaDespacho { get { return this._AduanaDespacho; } set { this._AduanaDespacho = value; } }
        [XmlElement(ElementName = "tipoOperacion")]
        private string TipoOperacion { get { return this._TipoOperacion; } set { this._TipoOperacion = value; } }
        [XmlElement(ElementName = "claveDocumento", Type = typeof(info))]
        private info ClaveDocumento { get { return this._ClaveDocumento; } set { this._ClaveDocumento = value; } }
        [XmlElement(ElementName = "rfcImportadorExportador")]
        private string RfcImportadorExportador { get { return this._RfcImportadorExportador; } set { this._RfcImportadorExportador = value; } }
        [XmlElement(ElementName = "aduanaEntradaSalida", Type = typeof(info))]
        private info AduanaEntradaSalida { get { return this._AduanaEntradaSalida; } set { this._AduanaEntradaSalida = value; } }
        [XmlElement(ElementName = "curpImportadorExportador")]
        private string CurpImportadorExportador { get { return this._CurpImportadorExportador; } set { this._CurpImportadorExportador = value; } }
        [XmlElement(ElementName = "curpApdoeradoMandatario")]
        private string CurpApdoeradoMandatario { get { return this._CurpApdoeradoMandatario; } set { this._CurpApdoeradoMandatario = value; } }
        [XmlElement(ElementName = "destino")]
        private string Destino { get { return this._Destino; } set { this._Destino = value; } }
        [XmlElement(ElementName = "rfcAgenteAduanalSociedadFactura")]
        private string RfcAgenteAduanalSociedadFactura { get { return this._RfcAgenteAduanalSociedadFactura; } set { this._RfcAgenteAduanalSociedadFactura = value; } }
    }

    /// <summary>
    /// ImportePago is a decimal and is always written, with 0 when unset. The two info members are
    /// omitted while they are null.
    /// </summary>
    [XmlRoot("diferenciasContribuciones")]
    public class diferenciasContribuciones
    {
        private info _ClaveGravamen;
        private decimal _ImportePago;
        private info _FormaPago;
        [XmlElement(ElementName = "claveGravamen", Type = typeof(info))]
        public info ClaveGravamen { get { return this._ClaveGravamen; } set { this._ClaveGravamen = value; } }
        [XmlElement(ElementName = "importePago")]
        public decimal ImportePago { get { return this._ImportePago; } set { this._ImportePago = value; } }
        [XmlElement(ElementName = "formaPago", Type = typeof(info))]
        public info FormaPago { get { return this._FormaPago; } set { this._FormaPago = value; } }


    }


    /// <summary>
    /// Invoice records that XmlElement arrays elsewhere can repeat. fecha is a non-nullable
    /// DateTime, so it is always written.
    /// </summary>
    [XmlRoot("facturas")]
    public class facturas
    {
        private DateTime _fecha;
        private string _numero;
        private info _terminoFacturacion;
        private info _moneda;
        /// <summary>
        /// The dollar value and the foreign-currency value are stored independently. No
        /// exchange-rate conversion links them in this class.
        /// </summary>
        private decimal _valorDolares;
        private decimal _valorMonedaExtranjera;
        private string _identificadorFiscalProveedorComprador;
        private string _proveedorComprador;
        [XmlElement(ElementName = "fecha")]
        public DateTime fecha { get { return this._fecha; } set { this._fecha = value; } }
        [XmlElement(ElementName = "numero")]
        public string numero { get { return this._numero; } set { this._numero = value; } }
        [XmlElement(ElementName = "terminoFacturacion", Type = typeof(info))]
        public info terminoFacturacion { get { return this._terminoFacturacion; } set { this._terminoFacturacion = value; } }
        [XmlElement(ElementName = "moneda", Type = typeof(info))]
        public info moneda { get { return this._moneda; } set { this._moneda = value; } }
        [XmlElement(ElementName = "valorDolares")]
        public decimal valorDolares { get { return this._valorDolares; } set { this._valorDolares = value; } }
        [XmlElement(ElementName = "valorMonedaExtranjera")]
        public decimal valorMonedaExtranjera { get { return this._valorMonedaExtranjera; } set { this._valorMonedaExtranjera = value; } }
        [XmlElement(ElementName = "identificadorFiscalProveedorComprador")]
        public string identificadorFiscalProveedorComprador { get { return this._identificadorFiscalProveedorComprador; } set { this._identificadorFiscalProveedorComprador = value; } }
        [XmlElement(ElementName = "proveedorComprador")]
        public string proveedorComprador { get { return this._proveedorComprador; } set { this._proveedorComprador = value; } }
    }

    /// <summary>
    /// Both members are strings that are omitted when null. A guias with neither one set serializes
    /// as an empty element.
    /// </summary>
    [XmlRoot("guias")]
    public class guias
    {
        private string _guiaManifiesto;
        private string _tipoGuia;
        [XmlElement(ElementName = "guiaManifiesto")]
        public string guiaManifiesto { get { return this._guiaManifiesto; } set { this._guiaManifiesto = value; } }
        [XmlElement(ElementName = "tipoGuia")]
        public string tipoGuia { get { return this._tipoGuia; } set { this._tipoGuia = value; } }

    }

    /// <summary>
    /// The carrier's address is a single string here, not a domiclio. Likewise, candados holds all
    /// its content in one text element.
    /// </summary>
    [XmlRoot("transportes")]
    public class transportes
    {
        private string _identificador;
        private info _paisTransporte;
        private string _nombre;
        private string _rfcTransportista;
        private string _curpTransportista;
        private string _domicilioTransportista;
        private string _candados;
        [XmlElement(ElementName = "identificador")]
        public string identificador { get { return this._identificador; } set { this._identificador = value; } }
        [XmlElement(ElementName = "paisTransporte", Type = typeof(info))]
        public info paisTransporte { get { return this._paisTransporte; } set { this._paisTransporte = value; } }
        [XmlElement(ElementName = "nombre")]
        public string nombre { get { return this._nombre; } set { this._nombre = value; } }
        [XmlElement(ElementName = "rfcTransportista")]
        public string rfcTransportista { get { return this._rfcTransportista; } set { this._rfcTransportista = value; } }
        [XmlElement(ElementName = "curpTransportista")]
        public string curpTransportista { get { return this._curpTransportista; } set { this._curpTransportista = value; } }
        [XmlElement(ElementName = "domicilioTransportista")]
        public string domicilioTransportista { get { return this._domicilioTransportista; } set { this._domicilioTransportista = value; } }
        [XmlElement(ElementName = "candados")]
        public string candados { get { return this._candados; } set { this._candados = value; } }

    }
}
