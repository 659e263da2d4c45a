// Written for the build: the data contracts of the VUCEM ConsultarPartida web reference that its first-commit part
// (src/tmp_service_ref/ConsultarPartida/Reference.cs: Partida, ConsultarPartidaRespuesta) names and no first-commit
// file holds. As the generated classes of the sibling ConsultarPedimentoCompleto reference (RespuestaBase, UnidadMedida,
// Pais with clave/descripcion catalog entries) and with the elements of a partida that the VUCEM classes of 007
// (identificadores, cuentasAduaneras) and SATPedimentoBLL read (permisos, gravamenes with tasas and importes,
// datosVeiculos).
using System;
using System.Xml.Serialization;

namespace SupplyTrack.VU.ConsultarPartida
{
    /// <summary>The base of the VUCEM answers: whether there was an error and its messages.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta")]
    [XmlInclude(typeof(ConsultarPartidaRespuesta))]
    public class RespuestaBase
    {
        public bool tieneError { get; set; }

        [XmlArrayItem("mensaje", typeof(string), IsNullable = false)]
        public string[][] error { get; set; }
    }

    /// <summary>A catalog entry of the VUCEM answers (key and description).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class ClaveDescripcion
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/common/ws/oxml/unidadmedida")]
    public class UnidadMedida
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Pais
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    /// <summary>A vehicle of the partida (VIN and mileage).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class DatosVehiculo
    {
        public string vin { get; set; }
        public long kilometraje { get; set; }
    }

    /// <summary>A permit of the partida.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Permiso
    {
        public ClaveDescripcion clavePermiso { get; set; }
        public string firmaDescargo { get; set; }
        public string numeroPermiso { get; set; }
        public decimal valorComercialDolares { get; set; }
        public decimal cantidadMercanciaUnidadesTarifa { get; set; }
    }

    /// <summary>An identifier of the partida with its complements.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Identificador
    {
        public ClaveDescripcion claveIdentificador { get; set; }
        public string complemento1 { get; set; }
        public string complemento2 { get; set; }
        public string complemento3 { get; set; }
    }

    /// <summary>A customs guarantee account of the partida.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class CuentaAduanera
    {
        public string numeroCuenta { get; set; }
        public string folioConstancia { get; set; }
        public DateTime fechaConstancia { get; set; }
        public string tipoCuenta { get; set; }
        public string tipoGarantia { get; set; }
        public decimal totalGarantia { get; set; }
        public decimal cantidadUMC { get; set; }
        public ClaveDescripcion institucionEmisora { get; set; }
    }

    /// <summary>A duty of the partida: its key, rates and amounts by form of payment.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Gravamen
    {
        public ClaveDescripcion claveGravamen { get; set; }

        [XmlElement("tasas")]
        public Tasa[] tasas { get; set; }

        [XmlElement("importes")]
        public Importe[] importes { get; set; }
    }

    /// <summary>A rate of a duty.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Tasa
    {
        public ClaveDescripcion clave { get; set; }
        public decimal tasaAplicable { get; set; }
    }

    /// <summary>An amount of a duty by form of payment.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Importe
    {
        public ClaveDescripcion formaPago { get; set; }
        public decimal importe { get; set; }
    }
}
