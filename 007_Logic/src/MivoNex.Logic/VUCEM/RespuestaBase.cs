namespace SupplyTrack.Objects.VUCEM
{
    using System;

    using System.Xml;

    using System.Xml.Serialization;

    /// <summary>
    /// Respuesta base de las operaciones de VUCEM.
    /// </summary>
    public class RespuestaBase
    {
        /// <summary>
        /// Campo que indica si la respuesta generada tuvo error.
        /// </summary>
        private bool tieneerror;

        /// <summary>
        /// XE "error" <para/>
        /// Obtiene o establece un valor que descibre si la respuesta generada tuvo error.
        /// </summary>
        [XmlElement()]
        public bool tieneError { get => tieneerror; set => tieneerror = value; }


        /// <summary>
        /// Clase que almacena la exception resultante de las operaciones del sistema.
        /// </summary>
        [XmlElement(Type = typeof(error))]
        public error error= new error(); 
    }

    /// <summary>
    /// Detalle del error de una respuesta.
    /// </summary>

    public class error
    {

        /// <summary>
        /// Mensajes del error.
        /// </summary>
        string[] mensajeField;
        /// <summary>
        /// XE "mensaje" <para/>
        /// Obtiene o establece un detalle del componente error.
        /// </summary>
        [XmlElement()]
        public string[] mensaje { get => mensajeField; set => mensajeField = value; }
    }

}
