/*
 * Models a document-digitising service response for XmlSerializer. The response holds a
 * RespuestaBase and an AcuseDigitalizarDocumento, and the acuse carries its own RespuestaBase as
 * well. Every nested object is created when its parent is constructed, so none is null on a new
 * instance.
 */
using System; 
namespace SupplyTrack.Objects.VUCEM
{
	public class registroDigitalizarDocumentoServiceResponse
    {
		[System.Xml.Serialization.XmlElement(Type = typeof(RespuestaBase))]
		public RespuestaBase respuestaBase = new RespuestaBase();

		[System.Xml.Serialization.XmlElement(Type = typeof(AcuseDigitalizarDocumento))]
		public AcuseDigitalizarDocumento acuse = new AcuseDigitalizarDocumento();
    }

	public class AcuseDigitalizarDocumento
	{
		private string numeroOperacionField;
        /// <summary>
        /// A DateTime cannot be null, so this stays DateTime.MinValue when horaRecepcion is never
        /// set.
        /// </summary>
        private System.DateTime horaRecepcionField;
		private string mensajeField;
		
		[System.Xml.Serialization.XmlElement]
		public string numeroOperacion
		{
			get { return this.numeroOperacionField; }
			set { this.numeroOperacionField = value; }
		}
		
		[System.Xml.Serialization.XmlElement]
		public System.DateTime horaRecepcion
		{
			get { return this.horaRecepcionField; }
			set { this.horaRecepcionField = value; }
		}
		
		[System.Xml.Serialization.XmlElement]
		public string mensaje
		{
			get { return this.mensajeField; }
			set { this.mensajeField = value; }
		}

		[System.Xml.Serialization.XmlElement(Type = typeof(RespuestaBase))]
		public RespuestaBase respuestaBase = new RespuestaBase();
	}
}
