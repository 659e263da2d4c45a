/*
 * Wraps HttpWebRequest in a small state machine that mimics the browser XMLHttpRequest object. A
 * caller opens a request with Abrir, optionally sets headers with EstablecerEncabezadoRequest,
 * sends with Enviar and then reads status, headers and body, each call checking lgReadyState
 * first. Synchronous sends finish in Enviar; asynchronous ones write the body and wait for the
 * response in ReqCallback and RespCallback on callback threads, which set Completado and raise
 * OnReadyStatusChange. Only one request per instance can be open at a time.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;

namespace XMLHTTP
{
	/// <summary>
	/// Encapsula el comportamiento de el objeto XMLHttpRequestObject 
	/// que se encuentra disponible en Internet Explorer. Para encontrar la 
	/// especificación completa, consulte:
	/// http://msdn.microsoft.com/library/en-us/xmlsdk/htm/xmmthxmlhttprequest_8gse.asp
	/// </summary>
	public class XMLHttpRequest
	{
		/// <summary>
		/// Raised only by the asynchronous path, from the callback thread, after the response has
		/// been stored and the state set to Completado.
		/// </summary>
		public event EventHandler OnReadyStatusChange;

        /// <summary>
        /// Default Content-Type set in Abrir; a later "Content-Type" header replaces it.
        /// </summary>
        const string SOAP_CONTENT_TYPE = "text/xml";

		//Usado para las llamadas asíncronas de la red. Se asume que solo va a haber una al mismo tiempo. 
		private HttpWebRequest lgRequest	= null;					//Variable que almacena la petición. 
		/// <summary>
		/// Filled by Enviar or RespCallback; every response reader depends on it and checks the
		/// state before using it.
		/// </summary>
		private	HttpWebResponse	lgResponse	= null;					//Variable que almacena la respuesta.
		private bool lgbIsAsync				= false;					//Asíncrono?
		/// <summary>
		/// Holds the body between Enviar and ReqCallback, since the request stream is not available
		/// until the callback runs.
		/// </summary>
		private string lgMsg				= "";						//Se usa por las siguientes funciones para guardar el mensaje a enviar. 
		/// <summary>
		/// Abrir moves it to Cargando; Enviar moves it to Completado when synchronous, or to
		/// Cargado when asynchronous, with RespCallback setting Completado later.
		/// </summary>
		private Estado lgReadyState	= Estado.NoInicializado;	//Estado actual de la Variable

		public XMLHttpRequest() { }

		/// <summary>
		/// Libera los recursos
		/// </summary>
		public void Dispose()
		{
			// Only drops the references; lgReadyState keeps its value.
			lgRequest = null;
			lgResponse = null;
		}

		/// <summary>
		/// Abre la llamada web 
		/// </summary>
		/// <param name="Metodo">El método puede ser get, put, post ó propfind</param>
		/// <param name="Url">La URL a la que se hará el llamado.</param>
		/// <param name="Asincrono">Asíncrono o síncrono</param>
		/// <param name="Usuario">Usuario</param>
		/// <param name="Password">Password</param>
		public void Abrir(string Metodo, string Url, bool Asincrono,string Usuario,string Password)
		{
			// A second Abrir on the same instance is refused until Abortar or Dispose clears
			// lgRequest.
			if (lgRequest != null) 
				throw new InvalidOperationException("La conexión ya está abierta");

			if (Url == "" || Url == null) 
				throw new ArgumentNullException("Se debe de especificar la URL");

			// The Uri constructor throws UriFormatException for a relative or malformed address
			// before the scheme check runs.
			Uri objUri = new Uri(Url);
			if( !(objUri.Scheme == Uri.UriSchemeHttp) && !(objUri.Scheme == Uri.UriSchemeHttps))
				throw new ArgumentOutOfRangeException("el esquema de la URL Scheme no es http o https");

			// The method is checked case-insensitively but stored on the request exactly as
			// passed.
			if(Metodo == null || (Metodo.ToUpper() != "POST" && Metodo.ToUpper() != "GET" && Metodo.ToUpper() != "PUT" && Metodo.ToUpper() != "PROPFIND"))
				throw new ArgumentOutOfRangeException("Tipo de argumento del método no está definido");

			lgbIsAsync = Asincrono;
			lgRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.CreateDefault(objUri);
			lgRequest.Method = Metodo;
            lgRequest.ContentType = SOAP_CONTENT_TYPE;
            // Credentials are attached to every request, whether or not the server asks for them.
            lgRequest.Credentials = new NetworkCredential(Usuario, Password);
			objUri = null;

			lgReadyState = Estado.Cargando;

		}

		/// <summary>
		/// EstablecerEncabezadoRequest
		/// </summary>
		/// <param name="NombreEncabezado">Nombre Encabezado</param>
		/// <param name="ValorEncabezado">Valor Encabezado</param>
		public void EstablecerEncabezadoRequest(string NombreEncabezado, string ValorEncabezado)
		{
			try
			{
				// Headers can be set only between Abrir and Enviar, while the state is Cargando.
				if ( !(lgReadyState == Estado.Cargando) ) 
					throw new System.InvalidOperationException("El encabezado de esta petición no se permite en este estado");

				// HttpWebRequest refuses restricted headers in its Headers collection, so these
				// names are routed to their dedicated properties and all other names go to
				// Headers.Add.
				switch ( NombreEncabezado )
				{
					case "Accept":
						lgRequest.Accept	= ValorEncabezado;
						break;
					case "Connection":
						lgRequest.Connection	= ValorEncabezado;
						break;
					case "Content-Length":
						// Must be a decimal integer string; anything else fails here and is
						// reported as the wrapped validation error.
						lgRequest.ContentLength = Convert.ToInt32(ValorEncabezado);
						break;
					case "Content-Type":
						lgRequest.ContentType = ValorEncabezado;
						break;
					case "Expect":
						lgRequest.Expect = ValorEncabezado;
						break;
					case "Date":
					case "Host":
						throw new SupplyTrack.Exceptions.SupplyTrackValidationException("Este encabezado está reservado para el sistema");
					case "Range":
						throw new SupplyTrack.Exceptions.SupplyTrackValidationException("Este encabezado se pone con AddRange");
					case "Referer":
						lgRequest.Referer = ValorEncabezado;
						break;
					case "Transfer-Encoding":
						lgRequest.TransferEncoding = ValorEncabezado;
						break;
					case "User-Agent":
						lgRequest.UserAgent = ValorEncabezado;
						break;
					default:
						lgRequest.Headers.Add(NombreEncabezado,ValorEncabezado);
						break;
				}//switch
			}
			catch (Exception objException)
			{
				// Every failure in this method, including the state check, reaches the caller as a
				// SupplyTrackValidationException with the original as the inner exception.
				throw new SupplyTrack.Exceptions.SupplyTrackValidationException("Error ocurrido mientras se establecía el encabezado del requerimiento", objException);			
			}
		}

		/// <summary>
		/// ObtenerEncabezadoResponse
		/// </summary>
		/// <param name="Encabezado">ParamName = "Encabezado"</param>
		/// <returns>String</returns>
		public string ObtenerEncabezadoResponse(string Encabezado)
		{
			// Reading response headers is allowed in Cargado as well as Completado; on the
			// asynchronous path Cargado is set before RespCallback has stored lgResponse.
			if (lgReadyState == Estado.Cargado || lgReadyState == Estado.Interactivo || lgReadyState == Estado.Completado)
				return lgResponse.GetResponseHeader(Encabezado);
			else 
				throw new System.InvalidOperationException("Getting Response Headers forbidden at current ReadyState");
		}

		public string[] ObtenerTodosEncabezadoResponse()
		{
			if (lgReadyState == Estado.Cargado || lgReadyState == Estado.Interactivo || lgReadyState == Estado.Completado)
				return lgResponse.Headers.AllKeys;
			else 
				throw new System.InvalidOperationException("No se permite mandar un mensaje en este estado");
		}

		public void Enviar(string Cuerpo)
		{

			if ( !(lgReadyState == Estado.Cargando) ) 
				throw new System.InvalidOperationException("No se permite mandar un mensaje en este estado");

			// A null or empty body sends nothing, and the state stays Cargando, so a request
			// without a body is never issued by this method.
			if(Cuerpo != null && Cuerpo != string.Empty)
			{
				if (lgbIsAsync)
				{
					// The body is kept for ReqCallback, and the request object travels as the
					// async state so the callback can end the stream call on it.
					lgMsg = Cuerpo;
					IAsyncResult objIAsyncResult = lgRequest.BeginGetRequestStream(new AsyncCallback(ReqCallback),lgRequest);
					lgReadyState = Estado.Cargado;
				}
				else
				{
					// The synchronous path encodes the body as ASCII, while ReqCallback's
					// StreamWriter uses its default UTF-8 encoding.
					StreamWriter objStreamWriter = new StreamWriter(lgRequest.GetRequestStream(), System.Text.Encoding.ASCII);
					objStreamWriter.Write(Cuerpo); 
					objStreamWriter.Close();
					// GetResponse throws WebException for error status codes, and that exception
					// propagates from Enviar unwrapped with the state still Cargando.
					lgResponse = (System.Net.HttpWebResponse)lgRequest.GetResponse();
					lgReadyState = Estado.Completado;
				}
			}
		}

		public void Abortar()
		{
			// Clears the request so Abrir can be called again; no network operation already
			// started is cancelled, and lgResponse is kept.
			lgRequest = null;
			lgReadyState = Estado.NoInicializado;
		}

		public int ObtenerEstatus()
		{
			// The numeric HTTP status, e.g. 200, available only once the state is Completado.
			if (lgReadyState == Estado.Completado)
				return (int)lgResponse.StatusCode;
			else
				throw new System.InvalidOperationException("No está permitido obtener respuesta en el estado actual");
		}

		public string GetStatusText()
		{
			if (lgReadyState == Estado.Completado)
				return lgResponse.StatusDescription;
			else
				throw new System.InvalidOperationException("No se permite mandar un mensaje en este estado");
		}

		public XmlDocument ObtenerRespuestaXML()
		{
			try
			{
				if (this.lgReadyState == Estado.Completado)
				{
					Stream objStreamResponse = ObtenerResponseStream();
					XmlTextReader objXmlTextReader = new XmlTextReader(objStreamResponse);
					// With no resolver, DTDs and external entities referenced by the response are
					// not fetched.
					objXmlTextReader.XmlResolver = null;
					XmlDocument objXmlDocument = new XmlDocument();
					objXmlDocument.Load(objXmlTextReader);
					objXmlTextReader.Close();
					// Closes the response stream, so the body cannot be read again through the
					// other readers afterwards.
					objStreamResponse.Close();
					return objXmlDocument;
				}
				else
					throw new System.InvalidOperationException("Obtener la respuesta XML no está permitido en este estado");
			}
			catch (Exception objException)
			{
				throw new SupplyTrack.Exceptions.SupplyTrackValidationException("Error ocurrido al recibir la respuesta XML",objException);
			}
		}

		public string ObtenerTextoRespuesta()
		{
			if (this.lgReadyState == Estado.Completado)
			{
				// Reads the whole body as text; StreamReader detects a byte order mark and
				// otherwise decodes as UTF-8.
				StreamReader objStream = new StreamReader(ObtenerResponseStream());
				return objStream.ReadToEnd();
			}
			else 
				throw new System.InvalidOperationException("Obtener la respuesta texto está prohibido en el ReadyState actual");
		}

		public byte[] ObtenerCuerpoRespuesta()
		{
			if (this.lgReadyState == Estado.Completado)
			{
				Stream objStreamResponse = ObtenerResponseStream();
				MemoryStream objMemoryStream = new MemoryStream();
				// Copies the full body into memory and returns it as a byte array.
				objStreamResponse.CopyTo(objMemoryStream);
				byte[] FileContent = objMemoryStream.ToArray();
				return FileContent;
			}
			else 
				throw new System.InvalidOperationException("Obtener la respuesta texto está prohibido en el ReadyState actual");
		}
		
		public Stream ObtenerResponseStream()
		{
			// Every reader above goes through this, so all of them share the Completado
			// requirement.
			if (this.lgReadyState == Estado.Completado)
				return lgResponse.GetResponseStream();
			else 
				throw new System.InvalidOperationException("Obtener la respuesta texto está prohibido en el ReadyState actual");
		}

		public Estado ObtenerReadyState()
		{
			return lgReadyState;
		}

		private void ReqCallback(IAsyncResult ar)
		{
			// Recovers the request from AsyncState rather than the field, so it works on the exact
			// request that Enviar started.
			HttpWebRequest objRequest = (HttpWebRequest)ar.AsyncState;
			Stream stream = objRequest.EndGetRequestStream(ar);
			StreamWriter swriter = new StreamWriter(stream);
			swriter.Write(lgMsg); 
			swriter.Close();
			stream.Close();
			// The response is requested only after the body has been written and the stream
			// closed.
			IAsyncResult objIAsyncResult = objRequest.BeginGetResponse(new AsyncCallback(RespCallback),objRequest);
		}

		private void RespCallback(IAsyncResult ar)
		{
			HttpWebRequest objRequest	= (HttpWebRequest) ar.AsyncState;
			// The response is stored before the state changes, so a handler of OnReadyStatusChange
			// finds it ready to read.
			lgResponse					= (HttpWebResponse)objRequest.EndGetResponse(ar);
			lgReadyState				= Estado.Completado;

			EventArgs Evento = new EventArgs();
			if (OnReadyStatusChange != null)
				OnReadyStatusChange(this,Evento);
		}





	}
}
