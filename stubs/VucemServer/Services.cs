// VucemServer: plain stand-in for the VUCEM web services (not SAT's code), written from the project's clients.
// The operations the built project calls, over one in-memory store:
// - pedimentos (SATPedimentoVUCEM, VucemBLL): consultarPedimentos (ListarPedimentos), consultarPedimentoCompleto,
//   consultarPartida, consultarEstadoPedimentos, answering with the pedimentos registered at /VUCEM/RegistroPedimentos;
//   each consultarPedimentoCompleto hands out a numeroOperacion that consultarPartida and consultarEstadoPedimentos need.
// - COVE (EnvelopeCOVEBLL, AdendaBLL): solicitarRecibirCoveServicio (and the IA / NoIA invoice-relation variants)
//   acknowledges with a numeroDeOperacion; solicitarConsultarRespuestaCoveServicio then answers the COVE (eDocument,
//   numeroAdenda for an adenda) or the errors found in what was received.
// - digitalization (SATDocumentoVUCEM): registroDigitalizarDocumento acknowledges with a numeroOperacion,
//   consultaDigitalizarDocumento answers the eDocument; both in MTOM multipart, as the client reads them.
// - manifestación de valor (NManifestacionValorBLL over WebServiceExternalBLL): registroManifestacion acknowledges with
//   a numeroOperacion; consultaManifestacion answers, by that numeroOperacion or the eDocument, the estatus, eDocument
//   and the acuse (signer from the e.firma's certificate, importer's name from the COVEs received, the window's seal); errors as codigoError / descripcionError, the elements the client reads.
// Answers carry their service namespace; the clients strip namespaces and read the element names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Vucem.Server
{
    internal class Services
    {
        private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string NsListar = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos";
        private const string NsCompleto = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto";
        private const string NsPartida = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpartida";
        private const string NsEstado = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos";
        private const string NsCove = "http://www.ventanillaunica.gob.mx/cove/ws/oxml/";
        private const string NsDigitalizar = "http://www.ventanillaunica.gob.mx/aga/digitalizar/ws/oxml/DigitalizarDocumento";
        private const string NsRespuesta = "http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta";
        private const string NsIngresoMV = "http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx";
        private const string NsConsultaMV = "http://ws.consultamanifestacion.manifestacion.www.ventanillaunica.gob.mx";

        private readonly Dictionary<string, string> users;
        private readonly Store store = new Store();

        public Services(Dictionary<string, string> users)
        {
            this.users = users;
        }

        public Reply Handle(string path, string soapAction, string body)
        {
            XDocument document;
            try { document = XDocument.Parse(body); }
            catch (XmlException ex) { return Reply.Fault("Client", "Unmarshalling Error: " + ex.Message); }

            if (path.EndsWith("/RegistroPedimentos", StringComparison.OrdinalIgnoreCase))
                return RegistrarPedimento(document.Root);

            var root = document.Root;
            var soapBody = root.Element(XName.Get("Body", Reply.Soap));
            if (root.Name != XName.Get("Envelope", Reply.Soap) || soapBody == null)
                return Reply.Fault("Client", "The message is not a SOAP 1.1 envelope (" + root.Name + ").");

            var token = root.Element(XName.Get("Header", Reply.Soap))?.Element(XName.Get("Security", Wsse))?.Element(XName.Get("UsernameToken", Wsse));
            string user = token?.Element(XName.Get("Username", Wsse))?.Value;
            string password = token?.Element(XName.Get("Password", Wsse))?.Value;
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
                return Reply.Fault("Client", "An error was discovered processing the <wsse:Security> header: no UsernameToken with Username and Password.");
            string expected;
            // When the users dictionary is empty, any non-empty Username and Password are
            // accepted. The VUCEM services check each request's credentials against the account's
            // registered web-service password.
            if (users.Count > 0 && (!users.TryGetValue(user, out expected) || expected != password))
                return Reply.Fault("Client", "The security token could not be authenticated or authorized.");

            var request = soapBody.Elements().FirstOrDefault();
            string operation = request?.Name.LocalName ?? string.Empty;
            string service = path.Substring(path.LastIndexOf('/') + 1);
            lock (store)
            {
                switch (service + "/" + operation)
                {
                    case "ListarPedimentosService/consultarPedimentosPeticion": return ListarPedimentos(request);
                    case "ConsultarPedimentoCompletoService/consultarPedimentoCompletoPeticion": return ConsultarPedimentoCompleto(request);
                    case "ConsultarPartidaService/consultarPartidaPeticion": return ConsultarPartida(request);
                    case "ConsultarEstadoPedimentosService/consultarEstadoPedimentosPeticion": return ConsultarEstadoPedimentos(request);
                    case "RecibirCoveService/solicitarRecibirCoveServicio":
                    case "RecibirCoveService/solicitarRecibirRelacionFacturasIAServicio":
                    case "RecibirCoveService/solicitarRecibirRelacionFacturasNoIAServicio": return RecibirCove(request, user);
                    case "ConsultarRespuestaCoveService/solicitarConsultarRespuestaCoveServicio": return ConsultarRespuestaCove(request, user);
                    case "DigitalizarDocumentoService/registroDigitalizarDocumentoServiceRequest": return RegistroDigitalizarDocumento(request, user);
                    case "DigitalizarDocumentoService/consultaDigitalizarDocumentoServiceRequest": return ConsultaDigitalizarDocumento(request, user);
                    case "IngresoManifestacionService/registroManifestacion": return RegistroManifestacion(request, user);
                    case "ConsultaManifestacionService/consultaManifestacion": return ConsultaManifestacion(request, user);
                }
            }
            return Reply.Fault("Client", "Cannot find dispatch method for {" + request?.Name.NamespaceName + "}" + operation + " at " + path +
                                         (string.IsNullOrEmpty(soapAction) ? string.Empty : " (SOAPAction " + soapAction + ")"));
        }

        // ---- pedimentos ----

        /// <summary>Stand-in only: registers a pedimento as the customs system would have paid it. Body:
        /// &lt;registrarPedimento aduana="240" patente="3420" pedimento="4001234" rfc="..." fechaPago="2026-12-01"&gt;
        /// &lt;pedimento&gt;(what consultarPedimentoCompleto answers)&lt;/pedimento&gt; &lt;partida&gt;(with its numeroPartida)&lt;/partida&gt;...
        /// &lt;estado&gt;(numeroPrevalidador, descripcionPrevalidador, fechaEstado, estadosPedimento...)&lt;/estado&gt; (optional)
        /// &lt;/registrarPedimento&gt;. A pedimento registered again is replaced.</summary>
        private Reply RegistrarPedimento(XElement request)
        {
            var registered = new RegisteredPedimento
            {
                Aduana = Number(Attr(request, "aduana")),
                Patente = Number(Attr(request, "patente")),
                Pedimento = Number(Attr(request, "pedimento")),
                Rfc = Attr(request, "rfc"),
                Content = request.Elements().FirstOrDefault(e => e.Name.LocalName == "pedimento"),
                Estado = request.Elements().FirstOrDefault(e => e.Name.LocalName == "estado")
            };
            DateTime fechaPago;
            if (DateTime.TryParse(Attr(request, "fechaPago"), CultureInfo.InvariantCulture, DateTimeStyles.None, out fechaPago))
                registered.FechaPago = fechaPago.Date;
            if (request.Name.LocalName != "registrarPedimento" || registered.Aduana == null || registered.Patente == null ||
                registered.Pedimento == null || registered.Content == null)
            {
                return new Reply
                {
                    Status = 400,
                    Body = "<registrarPedimentoRespuesta><error>registrarPedimento needs the attributes aduana, patente and pedimento " +
                           "(numbers) and a pedimento element.</error></registrarPedimentoRespuesta>"
                };
            }
            foreach (var partida in request.Elements().Where(e => e.Name.LocalName == "partida"))
            {
                long? numero = Number(Child(partida, "numeroPartida"));
                if (numero != null)
                    registered.Partidas[numero.Value] = partida;
            }
            lock (store)
            {
                store.Pedimentos.RemoveAll(p => p.Key == registered.Key);
                store.Pedimentos.Add(registered);
            }
            return new Reply { Body = "<registrarPedimentoRespuesta><registrado>true</registrado><partidas>" + registered.Partidas.Count + "</partidas></registrarPedimentoRespuesta>" };
        }

        private Reply ListarPedimentos(XElement request)
        {
            var peticion = Element(request, "peticion") ?? request;
            long? aduana = Number(Child(peticion, "aduana")), patente = Number(Child(peticion, "patente"));
            string rfc = Child(peticion, "rfc");
            DateTime? inicio = Date(Child(peticion, "fechaInicio")), fin = Date(Child(peticion, "fechaFin"));
            var answer = Answer(NsListar, "consultarPedimentosRespuesta");
            if (aduana == null || patente == null || inicio == null || fin == null)
                return Error(answer, "La petición requiere aduana, patente, fechaInicio y fechaFin.");
            var found = store.Pedimentos.Where(p => p.Aduana == aduana && p.Patente == patente
                                                    && (string.IsNullOrEmpty(rfc) || string.Equals(rfc, p.Rfc, StringComparison.OrdinalIgnoreCase))
                                                    && p.FechaPago != null && p.FechaPago >= inicio.Value.Date && p.FechaPago <= fin.Value.Date)
                                        .ToList();
            if (found.Count == 0)
                return Error(answer, "No se encontraron pedimentos para los criterios de búsqueda.");
            answer.Add(new XElement(answer.Name.Namespace + "tieneError", "false"));
            foreach (var pedimento in found)
                answer.Add(pedimento.Answer(answer.Name.Namespace, false));
            return Reply.Envelope(answer);
        }

        private Reply ConsultarPedimentoCompleto(XElement request)
        {
            var answer = Answer(NsCompleto, "consultarPedimentoCompletoRespuesta");
            var pedimento = Find(request, answer, out var error);
            if (pedimento == null)
                return error;
            long operacion = store.NextOperation();
            store.PedimentoOperations[operacion] = pedimento.Key;
            answer.Add(new XElement(answer.Name.Namespace + "tieneError", "false"),
                       new XElement(answer.Name.Namespace + "numeroOperacion", operacion),
                       pedimento.Answer(answer.Name.Namespace, true));
            return Reply.Envelope(answer);
        }

        private Reply ConsultarPartida(XElement request)
        {
            var answer = Answer(NsPartida, "consultarPartidaRespuesta");
            var pedimento = Find(request, answer, out var error);
            if (pedimento == null)
                return error;
            var peticion = Element(request, "peticion") ?? request;
            if (!IsOperationOf(Child(peticion, "numeroOperacion") ?? Child(request, "numeroOperacion"), pedimento))
                return Error(answer, "El número de operación no corresponde a una consulta del pedimento.");
            long? numero = Number(Child(peticion, "numeroPartida"));
            XElement partida;
            if (numero == null || !pedimento.Partidas.TryGetValue(numero.Value, out partida))
                return Error(answer, "La partida " + Child(peticion, "numeroPartida") + " no existe en el pedimento.");
            answer.Add(new XElement(answer.Name.Namespace + "tieneError", "false"), Renamed(partida, answer.Name.Namespace, "partida"));
            return Reply.Envelope(answer);
        }

        private Reply ConsultarEstadoPedimentos(XElement request)
        {
            var answer = Answer(NsEstado, "consultarEstadoPedimentosRespuesta");
            var pedimento = Find(request, answer, out var error);
            if (pedimento == null)
                return error;
            string operacion = Child(request, "numeroOperacion");
            if (!IsOperationOf(operacion, pedimento))
                return Error(answer, "El número de operación no corresponde a una consulta del pedimento.");
            if (pedimento.Estado == null)
                return Error(answer, "El pedimento no tiene estados registrados.");
            var estado = Renamed(pedimento.Estado, answer.Name.Namespace, "pedimento");
            estado.AddFirst(new XElement(answer.Name.Namespace + "pedimento", pedimento.Pedimento));
            answer.Add(new XElement(answer.Name.Namespace + "tieneError", "false"),
                       new XElement(answer.Name.Namespace + "numeroOperacion", operacion), estado);
            return Reply.Envelope(answer);
        }

        /// <summary>The registered pedimento the request's peticion (aduana, patente, pedimento) names, or the error answer.</summary>
        private RegisteredPedimento Find(XElement request, XElement answer, out Reply error)
        {
            var peticion = Element(request, "peticion") ?? request;
            long? aduana = Number(Child(peticion, "aduana")), patente = Number(Child(peticion, "patente")), numero = Number(Child(peticion, "pedimento"));
            error = null;
            if (aduana == null || patente == null || numero == null)
            {
                error = Error(answer, "La petición requiere aduana, patente y pedimento.");
                return null;
            }
            var found = store.Pedimentos.FirstOrDefault(p => p.Aduana == aduana && p.Patente == patente && p.Pedimento == numero);
            if (found == null)
                error = Error(answer, "No existe el pedimento " + numero + " de la patente " + patente + " en la aduana " + aduana + ".");
            return found;
        }

        private bool IsOperationOf(string numeroOperacion, RegisteredPedimento pedimento)
        {
            long? operacion = Number(numeroOperacion);
            string key;
            return operacion != null && store.PedimentoOperations.TryGetValue(operacion.Value, out key) && key == pedimento.Key;
        }

        // ---- COVE ----

        private Reply RecibirCove(XElement request, string user)
        {
            var received = new ReceivedCove { User = user, Received = DateTime.Now };
            foreach (var comprobante in request.Elements().Where(e => e.Name.LocalName == "comprobantes"))
            {
                var resultado = new CoveResult
                {
                    Factura = Child(comprobante, "numeroFacturaOriginal") ?? Child(comprobante, "numeroRelacionFacturas")
                              ?? Child(Element(comprobante, "factura"), "numeroFactura") ?? string.Empty
                };
                foreach (var required in new[] { "tipoOperacion", "patenteAduanal", "fechaExpedicion", "tipoFigura", "firmaElectronica", "emisor", "destinatario" })
                    if (Element(comprobante, required) == null && Element(Element(comprobante, "facturas"), required) == null
                        && !(required == "destinatario" && request.Name.LocalName == "solicitarRecibirRelacionFacturasIAServicio" && Child(comprobante, "tipoOperacion") != "TOCE.IMP"))
                        resultado.Errores.Add("El elemento " + required + " es requerido.");
                var firma = Element(comprobante, "firmaElectronica");
                // The stub only checks that firma, certificado and cadenaOriginal are present and
                // non-empty. It never verifies the signature against the certificate or the cadena
                // original, whereas VUCEM rejects a COVE whose e.firma does not verify.
                if (firma != null && (string.IsNullOrEmpty(Child(firma, "firma")) || string.IsNullOrEmpty(Child(firma, "certificado")) || string.IsNullOrEmpty(Child(firma, "cadenaOriginal"))))
                    resultado.Errores.Add("La firma electrónica requiere certificado, cadenaOriginal y firma.");
                if (!comprobante.Descendants().Any(e => e.Name.LocalName == "mercancias"))
                    resultado.Errores.Add("El comprobante no tiene mercancías.");
                if (resultado.Errores.Count == 0)
                {
                    // An adenda names the COVE it amends; a new COVE gets its eDocument.
                    string adendado = Child(comprobante, "e-document");
                    resultado.EDocument = string.IsNullOrEmpty(adendado) ? "COVE" + store.NextOperation().ToString("D9") : adendado;
                    if (!string.IsNullOrEmpty(adendado))
                        resultado.NumeroAdenda = "ADEN" + store.NextOperation().ToString("D9");
                }
                resultado.TipoOperacion = Child(comprobante, "tipoOperacion");
                foreach (var parte in new[] { Element(comprobante, "emisor") ?? Element(Element(comprobante, "facturas"), "emisor"),
                                              Element(comprobante, "destinatario") ?? Element(Element(comprobante, "facturas"), "destinatario") })
                    if (!string.IsNullOrEmpty(Child(parte, "identificacion")))
                        resultado.Partes[Child(parte, "identificacion")] = Child(parte, "nombre") ?? string.Empty;
                received.Resultados.Add(resultado);
            }
            if (received.Resultados.Count == 0)
                received.Resultados.Add(new CoveResult { Factura = string.Empty, Errores = { "La solicitud no contiene comprobantes." } });

            long operacion = store.NextOperation();
            store.Coves[operacion] = received;
            XNamespace ns = NsCove;
            var answer = new XElement(ns + (request.Name.LocalName + "Response"), new XAttribute("xmlns", NsCove),
                new XElement(ns + "numeroDeOperacion", operacion),
                new XElement(ns + "horaRecepcion", XmlConvert.ToString(received.Received, "yyyy-MM-ddTHH:mm:ss")),
                new XElement(ns + "mensajeInformativo", "La recepción del COVE fue exitosa."));
            return Reply.Envelope(answer);
        }

        private Reply ConsultarRespuestaCove(XElement request, string user)
        {
            XNamespace ns = NsCove;
            string numero = Child(request, "numeroOperacion");
            long? operacion = Number(numero);
            ReceivedCove received;
            var answer = new XElement(ns + "solicitarConsultarRespuestaCoveServicioResponse", new XAttribute("xmlns", NsCove),
                new XElement(ns + "numeroOperacion", numero));
            if (operacion == null || !store.Coves.TryGetValue(operacion.Value, out received) || !string.Equals(received.User, user, StringComparison.OrdinalIgnoreCase))
            {
                answer.Add(new XElement(ns + "horaRecepcion", XmlConvert.ToString(DateTime.Now, "yyyy-MM-ddTHH:mm:ss")),
                    new XElement(ns + "respuestasOperaciones",
                        new XElement(ns + "numeroFacturaORelacionFacturas", string.Empty),
                        new XElement(ns + "contieneError", "true"),
                        new XElement(ns + "errores", new XElement(ns + "mensaje", "No existe la operación " + numero + " para el usuario " + user + "."))));
                return Reply.Envelope(answer);
            }
            answer.Add(new XElement(ns + "horaRecepcion", XmlConvert.ToString(received.Received, "yyyy-MM-ddTHH:mm:ss")));
            foreach (var resultado in received.Resultados)
            {
                var respuesta = new XElement(ns + "respuestasOperaciones",
                    new XElement(ns + "numeroFacturaORelacionFacturas", resultado.Factura),
                    new XElement(ns + "contieneError", resultado.Errores.Count > 0 ? "true" : "false"));
                if (resultado.Errores.Count > 0)
                    respuesta.Add(new XElement(ns + "errores", resultado.Errores.Select(m => new XElement(ns + "mensaje", m))));
                else
                {
                    respuesta.Add(new XElement(ns + "eDocument", resultado.EDocument));
                    if (resultado.NumeroAdenda != null)
                        respuesta.Add(new XElement(ns + "numeroAdenda", resultado.NumeroAdenda));
                }
                answer.Add(respuesta);
            }
            answer.Add(new XElement(ns + "leyenda", "Consulta de la respuesta de la operación " + numero + "."));
            return Reply.Envelope(answer);
        }

        // ---- digitalization ----

        private Reply RegistroDigitalizarDocumento(XElement request, string user)
        {
            XNamespace ns = NsDigitalizar;
            var answer = new XElement(ns + "registroDigitalizarDocumentoServiceResponse", new XAttribute("xmlns", NsDigitalizar));
            var documento = Element(request, "documento");
            var firma = Element(Element(request, "peticionBase"), "firmaElectronica");
            var errores = new List<string>();
            if (string.IsNullOrEmpty(Child(request, "correoElectronico"))) errores.Add("El correo electrónico es requerido.");
            if (Number(Child(documento, "idTipoDocumento")) == null) errores.Add("El tipo de documento es requerido.");
            if (string.IsNullOrEmpty(Child(documento, "nombreDocumento"))) errores.Add("El nombre del documento es requerido.");
            byte[] archivo = null;
            try { archivo = Convert.FromBase64String(Child(documento, "archivo") ?? string.Empty); }
            catch (FormatException) { }
            if (archivo == null || archivo.Length == 0) errores.Add("El archivo es requerido (base64).");
            // As with COVE, the e.firma fields are only checked for presence; the signature is not
            // verified.
            if (string.IsNullOrEmpty(Child(firma, "certificado")) || string.IsNullOrEmpty(Child(firma, "cadenaOriginal")) || string.IsNullOrEmpty(Child(firma, "firma")))
                errores.Add("La firma electrónica requiere certificado, cadenaOriginal y firma.");
            if (errores.Count > 0)
            {
                answer.Add(RespuestaBase(errores));
                return Reply.Envelope(answer, true);
            }
            long operacion = store.NextOperation();
            var stored = new DigitizedDocument
            {
                User = user,
                Received = DateTime.Now,
                CadenaOriginal = Child(firma, "cadenaOriginal"),
                EDocument = "0" + store.NextOperation().ToString("D12")
            };
            store.Documents[operacion] = stored;
            answer.Add(RespuestaBase(null),
                new XElement(ns + "acuse",
                    new XElement(ns + "numeroOperacion", operacion),
                    new XElement(ns + "horaRecepcion", XmlConvert.ToString(stored.Received, "yyyy-MM-ddTHH:mm:ss")),
                    new XElement(ns + "mensaje", "Documento " + Child(documento, "nombreDocumento") + " recibido (" + archivo.Length + " bytes).")));
            return Reply.Envelope(answer, true);
        }

        private Reply ConsultaDigitalizarDocumento(XElement request, string user)
        {
            XNamespace ns = NsDigitalizar;
            var answer = new XElement(ns + "consultaDigitalizarDocumentoServiceResponse", new XAttribute("xmlns", NsDigitalizar));
            string numero = Child(request, "numeroOperacion");
            long? operacion = Number(numero);
            DigitizedDocument stored;
            if (operacion == null || !store.Documents.TryGetValue(operacion.Value, out stored) || !string.Equals(stored.User, user, StringComparison.OrdinalIgnoreCase))
            {
                answer.Add(RespuestaBase(new[] { "No existe el número de operación " + numero + " para el usuario " + user + "." }));
                return Reply.Envelope(answer, true);
            }
            answer.Add(RespuestaBase(null),
                new XElement(ns + "numeroDeTramite", numero),
                new XElement(ns + "eDocument", stored.EDocument),
                new XElement(ns + "cadenaOriginal", stored.CadenaOriginal));
            return Reply.Envelope(answer, true);
        }

        private static XElement RespuestaBase(IEnumerable<string> errores)
        {
            XNamespace res = NsRespuesta;
            var respuesta = new XElement(res + "respuestaBase", new XAttribute(XNamespace.Xmlns + "res", NsRespuesta),
                new XElement(res + "tieneError", errores != null ? "true" : "false"));
            if (errores != null)
                respuesta.Add(new XElement(res + "error", errores.Select(m => new XElement(res + "mensaje", m))));
            return respuesta;
        }

        // ---- manifestación de valor ----

        private Reply RegistroManifestacion(XElement request, string user)
        {
            XNamespace ns = NsIngresoMV;
            var informacion = Element(request, "informacionManifestacion");
            var firma = Element(informacion, "firmaElectronica");
            var errores = new List<string>();
            if (informacion == null) errores.Add("La informacionManifestacion es requerida.");
            // The e.firma is accepted when it has at least three elements and none is empty;
            // nothing is verified cryptographically.
            if (firma == null || firma.Elements().Count() < 3 || firma.Elements().Any(e => string.IsNullOrEmpty(e.Value)))
                errores.Add("La firmaElectronica requiere certificado, cadenaOriginal y firma.");
            if (Element(informacion, "importador-exportador") == null) errores.Add("El importador-exportador es requerido.");
            if (Element(informacion, "datosManifestacionValor") == null) errores.Add("Los datosManifestacionValor son requeridos.");
            var response = new XElement(ns + "response");
            var answer = new XElement(ns + "registroManifestacionResponse", new XAttribute("xmlns", NsIngresoMV), response);
            if (errores.Count > 0)
            {
                response.Add(new XElement(ns + "numeroOperacion", 0), MvErrors(ns, errores));
                return Reply.Envelope(answer);
            }
            long operacion = store.NextOperation();
            // the signer (solicitante) is the e.firma's certificate holder: its RFC (x500UniqueIdentifier) and name
            string rfcSolicitante = user, nombreSolicitante = user;
            try
            {
                var certificado = new X509Certificate2(Convert.FromBase64String(Child(firma, "certificado")));
                nombreSolicitante = certificado.GetNameInfo(X509NameType.SimpleName, false);
                var rfc = Regex.Match(certificado.Subject, @"(?:2\.5\.4\.45|x500UniqueIdentifier)=([A-Z&Ñ]{3,4}[0-9]{6}[A-Z0-9]{3})");
                if (rfc.Success) rfcSolicitante = rfc.Groups[1].Value;
            }
            catch (Exception) { }
            var manifestacion = new Manifestacion
            {
                User = user,
                Received = DateTime.Now,
                EDocument = "MNVA" + store.NextOperation().ToString("D9"),
                Rfc = Child(Element(informacion, "importador-exportador"), "rfc"),
                RfcSolicitante = rfcSolicitante,
                NombreSolicitante = nombreSolicitante,
                CadenaOriginal = Child(firma, "cadenaOriginal"),
                Firma = Child(firma, "firma")
            };
            manifestacion.Coves.AddRange(Element(informacion, "datosManifestacionValor").Elements()
                .Where(e => e.Name.LocalName == "informacionCove").Select(c => Child(c, "cove")).Where(c => !string.IsNullOrEmpty(c)));
            store.Manifestaciones[operacion] = manifestacion;
            response.Add(new XElement(ns + "mensaje", "La manifestación de valor fue recibida."), new XElement(ns + "numeroOperacion", operacion));
            return Reply.Envelope(answer);
        }

        private Reply ConsultaManifestacion(XElement request, string user)
        {
            XNamespace ns = NsConsultaMV;
            var datos = Element(request, "datosManifestacion");
            string eDocument = Child(datos, "eDocument");
            long? operacion = Number(Child(datos, "numeroOperacion"));
            var found = store.Manifestaciones.Where(m => string.Equals(m.Value.User, user, StringComparison.OrdinalIgnoreCase)
                                                         && (!string.IsNullOrEmpty(eDocument) ? m.Value.EDocument == eDocument : m.Key == operacion))
                                             .Select(m => (KeyValuePair<long, Manifestacion>?)m).FirstOrDefault();
            var response = new XElement(ns + "response");
            var answer = new XElement(ns + "consultaManifestacionResponse", new XAttribute("xmlns", NsConsultaMV), response);
            if (found == null)
            {
                response.Add(MvErrors(ns, new[] { string.IsNullOrEmpty(eDocument)
                    ? "No existe la operación " + operacion + " para el usuario " + user + "."
                    : "No existe el eDocument " + eDocument + " para el usuario " + user + "." }));
                return Reply.Envelope(answer);
            }
            var manifestacion = found.Value.Value;
            // Every stored manifestación answers with the fixed estatus "Aceptado", whereas VUCEM
            // reports the state the manifestación actually reached.
            response.Add(new XElement(ns + "numeroOperacion", found.Value.Key),
                         new XElement(ns + "estatus", "Aceptado"),
                         new XElement(ns + "eDocument", manifestacion.EDocument));
            // the acuse: who sent it, for whom, when, its COVEs, and the window's seal over the cadena original received
            var coves = store.Coves.Values.SelectMany(c => c.Resultados).Where(r => r.EDocument != null && manifestacion.Coves.Contains(r.EDocument)).ToList();
            string nombreImportador = coves.Select(r => r.Partes.TryGetValue(manifestacion.Rfc ?? string.Empty, out var n) ? n : null)
                .FirstOrDefault(n => !string.IsNullOrEmpty(n))
                ?? (string.Equals(manifestacion.Rfc, manifestacion.RfcSolicitante, StringComparison.OrdinalIgnoreCase) ? manifestacion.NombreSolicitante : manifestacion.Rfc);
            string tipo = coves.Select(r => r.TipoOperacion).FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? string.Empty;
            string sello;
            // The window's seal here is a plain SHA-256 digest of the cadena original, the
            // numeroOperacion and the eDocument. It is not a signature made with the window's key,
            // so no certificate can verify it. The same inputs always give the same seal.
            using (var sha = SHA256.Create())
                sello = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(manifestacion.CadenaOriginal + "|" + found.Value.Key + "|" + manifestacion.EDocument)));
            response.Add(new XElement(ns + "acuse",
                new XElement(ns + "rfcSolicitante", manifestacion.RfcSolicitante),
                new XElement(ns + "nombreORazonSocialSolicitante", manifestacion.NombreSolicitante),
                new XElement(ns + "rfcImportador", manifestacion.Rfc),
                new XElement(ns + "nombreORazonSocialImportador", nombreImportador),
                new XElement(ns + "fechaYHoraRecepcion", XmlConvert.ToString(manifestacion.Received, "yyyy-MM-ddTHH:mm:ss")),
                new XElement(ns + "operacion", tipo.EndsWith("EXP", StringComparison.OrdinalIgnoreCase) ? "Exportación" : "Importación"),
                new XElement(ns + "coves", string.Join(",", manifestacion.Coves)),
                new XElement(ns + "selloDigitalSolicitante", manifestacion.Firma),
                new XElement(ns + "selloDigitalVentanilla", sello),
                new XElement(ns + "cadenaOriginal", manifestacion.CadenaOriginal)));
            return Reply.Envelope(answer);
        }

        private static IEnumerable<XElement> MvErrors(XNamespace ns, IEnumerable<string> errores)
        {
            return errores.Select((m, i) => new XElement(ns + "errores",
                new XElement(ns + "codigoError", "E" + (i + 1).ToString("D3")), new XElement(ns + "descripcionError", m)));
        }

        // ---- helpers ----

        private static XElement Answer(string ns, string name)
        {
            return new XElement(XName.Get(name, ns), new XAttribute("xmlns", ns));
        }

        private static Reply Error(XElement answer, string message)
        {
            XNamespace ns = answer.Name.Namespace;
            answer.Add(new XElement(ns + "tieneError", "true"), new XElement(ns + "error", new XElement(ns + "mensaje", message)));
            return Reply.Envelope(answer);
        }

        /// <summary>The element rebuilt under another name in the answer's namespace: the caller's names kept, its
        /// namespaces and attributes dropped (the clients read element names only).</summary>
        internal static XElement Renamed(XElement element, XNamespace ns, string name = null)
        {
            var copy = new XElement(ns + (name ?? element.Name.LocalName));
            if (element.HasElements)
                copy.Add(element.Elements().Select(e => Renamed(e, ns)));
            else
                copy.Value = element.Value;
            return copy;
        }

        private static XElement Element(XElement parent, string localName)
        {
            return parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        internal static string Child(XElement parent, string localName)
        {
            var element = Element(parent, localName);
            return element == null ? null : element.Value.Trim();
        }

        private static string Attr(XElement element, string name)
        {
            return element.Attribute(name)?.Value;
        }

        internal static long? Number(string text)
        {
            long value;
            return long.TryParse((text ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (long?)null;
        }

        private static DateTime? Date(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            try { return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified); }
            catch (FormatException) { return null; }
        }
    }
}
