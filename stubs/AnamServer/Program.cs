// AnamServer: plain stand-in for ANAM's aviso de cruce (AVC) REST API (not ANAM's code), written from the project's
// clients. The project reaches it only through ExternalAPIBLL.CallAPI (RestSharp 106): each call is an ExternalAPI row
// found by name (GetAPIId: a DB AppSettings key and an ExternalAPI row of that name) giving URL, HTTP method and timeout,
// with ExternalAPIParameter rows (form fields, "#username"/"#password" taken from the FIEL's ANAMUser/ANAMPassword, or the
// JSON body as RequestBody), ExternalAPIHeader rows ("#token" with a prefix: the TokenByRFC.Authorization stored for the
// AVC's RFC) and ExternalAPIURLParameter rows ({0} in the URL: the AVC number). The calls and what they read back:
//   GETTOKENAVC  POST /token                      form username, password      -> ResponseToken {Authorization, token_type}
//   POSTAVC      POST /avc                        PostAVC JSON                 -> ResponsePostAVC {numero_avc, fecha_emision,
//                                                                                  fecha_vigencia, folio_validacion{validacion_agencia, peticion_json}}
//   UPDATEAVC    PUT /avc/{numero_avc}            PostAVC JSON (its pedimentos replace the AVC's) -> ResponseUpdateAVC (same fields)
//   DELETEAVC    DELETE /avc[/{numero_avc}]       DeleteAVC {numero_avc}       -> ResponseDeleteAVC {mensaje, folio_validacion}
//   POSTPEDAVC   POST /avc[/{n}]/pedimentos       PostPedimentos {numero_avc, pedimentos{normal, parte_2, remesa_previo_consolidado}}
//                                                                              -> ResponsePostPedimentos (as ResponsePostAVC)
//   DELPEDAVC    DELETE /avc[/{n}]/pedimentos     DeletePedimentos {numero_avc, pedimentos{normal|parte_2|remesa_previo_consolidado: [{llave}]}}
//                                                                              -> ResponseDeletePedimentos {mensaje, folio_validacion}
//   GETAVC       GET /avc/{numero_avc}            (numero_avc also taken from the query or a JSON body)
//                                                                              -> ResponseGetAVC (the AVC as sent, documentos_aduanales with its
//                                                                                 pedimentos, fechas, estatus_aviso_cruce, url_detail, peticiones)
// Errors come the way the clients parse them (Content-Type exactly application/json, which they compare): 422
// {"detail":[{loc,msg,type}]} for a missing field or bad JSON, 401/404/422 {"detail":"text"} otherwise. Every /avc call
// must carry "Authorization: [Bearer ]TOKEN" with a token this server issued; an AVC is seen only with the tokens of the
// user that registered it. Nothing is kept on disk. Choices of the stand-in (ANAM's own rules are not known here): the AVC
// number is the aduana's digits, the two-digit year and an 8-digit sequence; an AVC is valid 24 hours from its emission
// unless the request sends fecha_emision/fecha_vigencia; its status is the "estatus" it was sent, else VIGENTE until
// fecha_vigencia and VENCIDO after; a pedimento's llave is its autorizacion and numero_pedimento (and consecutivo for
// parte_2 and remesa_previo_consolidado) joined by "-"; the folio de validación is the SHA-256 of the request body.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace Anam.Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0, parent = 0;
            var store = new Store();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--parent-pid": parent = int.Parse(args[i + 1]); break;
                    case "--user":
                        var pair = args[i + 1].Split(new[] { '=' }, 2);
                        store.Users[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
                        store.FixedUsers = true;
                        break;
                }
            }
            if (port == 0)
            {
                Console.Error.WriteLine("usage: AnamServer --port PORT [--user NAME=PASSWORD]... [--parent-pid PID]");
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            store.BaseUrl = "http://127.0.0.1:" + port;
            Console.WriteLine("AnamServer listening on http://127.0.0.1:" + port + "/ (token, avc)");

            var loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(store, context));
                }
            }) { IsBackground = true };
            loop.Start();

            while (parent == 0 || IsRunning(parent))
                Thread.Sleep(1000);
            listener.Stop();
            return 0;
        }

        private static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }

        private static void Handle(Store store, HttpListenerContext context)
        {
            Reply reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                lock (store)
                    reply = store.Dispatch(context.Request, body);
            }
            catch (Exception ex)
            {
                reply = Reply.Detail(500, "Error interno: " + ex.Message);
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply.Json);
                context.Response.StatusCode = reply.Status;
                // Exactly application/json: the clients compare IRestResponse.ContentType with it.
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }
    }

    internal sealed class Reply
    {
        public int Status;
        public string Json;
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public static Reply Ok(object value) { return new Reply { Status = 200, Json = Serializer.Serialize(value) }; }
        public static Reply Detail(int status, string text)
        {
            return new Reply { Status = status, Json = Serializer.Serialize(new Dictionary<string, object> { { "detail", text } }) };
        }
        // The validation answer the clients read as AVCAPI.Log: detail = [{loc, msg, type}].
        public static Reply Missing(params string[][] locs)
        {
            var list = locs.Select(l => (object)new Dictionary<string, object>
            {
                { "loc", l }, { "msg", "field required" }, { "type", "value_error.missing" }
            }).ToArray();
            return new Reply { Status = 422, Json = Serializer.Serialize(new Dictionary<string, object> { { "detail", list } }) };
        }
        public static Reply BadJson(string where, string message)
        {
            var item = new Dictionary<string, object> { { "loc", new[] { "body", where } }, { "msg", message }, { "type", "value_error.jsondecode" } };
            return new Reply { Status = 422, Json = Serializer.Serialize(new Dictionary<string, object> { { "detail", new object[] { item } } }) };
        }
        public static string ToJson(object value) { return Serializer.Serialize(value); }
        public static object FromJson(string json) { return Serializer.DeserializeObject(json); }
    }

    internal sealed class Token
    {
        public string User;
        public string Rfc;
        public DateTime Issued;
    }

    internal sealed class Pedimento
    {
        public string Kind;                       // normal, parte_2, remesa_previo_consolidado, copia_simple, aviso_electronico
        public Dictionary<string, object> Fields; // as sent
        public string Llave;
    }

    internal sealed class Avc
    {
        public string Numero;
        public string User;
        public Dictionary<string, object> Body;   // the PostAVC as sent (last POST or PUT)
        public DateTime Emision;
        public DateTime Vigencia;
        public readonly List<Pedimento> Pedimentos = new List<Pedimento>();
        public readonly List<Dictionary<string, object>> Peticiones = new List<Dictionary<string, object>>();
    }

    internal sealed class Store
    {
        private static readonly string[] Kinds = { "normal", "parte_2", "copia_simple", "remesa_previo_consolidado", "aviso_electronico" };
        private const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss";

        public readonly Dictionary<string, string> Users = new Dictionary<string, string>(StringComparer.Ordinal);
        public bool FixedUsers;
        public string BaseUrl;
        private readonly Dictionary<string, Token> tokens = new Dictionary<string, Token>(StringComparer.Ordinal);
        private readonly Dictionary<string, Avc> avcs = new Dictionary<string, Avc>(StringComparer.OrdinalIgnoreCase);
        private int sequence;

        public Reply Dispatch(HttpListenerRequest request, string body)
        {
            var segments = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string method = request.HttpMethod.ToUpperInvariant();

            if (segments.Length == 1 && segments[0].Equals("token", StringComparison.OrdinalIgnoreCase))
                return method == "POST" ? IssueToken(request, body) : Reply.Detail(405, "Method Not Allowed");

            if (segments.Length == 0 || !segments[0].Equals("avc", StringComparison.OrdinalIgnoreCase) || segments.Length > 3)
                return Reply.Detail(404, "Not Found");

            Token token;
            var refusal = Authenticate(request, out token);
            if (refusal != null)
                return refusal;

            bool pedimentos = segments[segments.Length - 1].Equals("pedimentos", StringComparison.OrdinalIgnoreCase);
            string numeroInPath = segments.Length >= 2 && !(pedimentos && segments.Length == 2) ? Uri.UnescapeDataString(segments[1]) : null;
            if (segments.Length == 3 && !pedimentos)
                return Reply.Detail(404, "Not Found");

            Dictionary<string, object> json = null;
            if (!string.IsNullOrWhiteSpace(body))
            {
                try { json = Reply.FromJson(body) as Dictionary<string, object>; }
                catch (Exception ex) { return Reply.BadJson("__root__", ex.Message); }
                if (json == null)
                    return Reply.BadJson("__root__", "value is not a valid dict");
            }

            if (pedimentos)
            {
                if (method == "POST") return AddPedimentos(token, numeroInPath, json, body);
                if (method == "DELETE") return RemovePedimentos(token, numeroInPath, json, body);
                return Reply.Detail(405, "Method Not Allowed");
            }
            switch (method)
            {
                case "POST":
                    if (numeroInPath != null) return Reply.Detail(405, "Method Not Allowed");
                    return CreateAvc(token, json, body);
                case "PUT": return UpdateAvc(token, numeroInPath ?? Str(json, "numero_avc"), json, body);
                case "DELETE": return DeleteAvc(token, numeroInPath ?? Str(json, "numero_avc"), body);
                case "GET": return GetAvc(token, numeroInPath ?? request.QueryString["numero_avc"] ?? Str(json, "numero_avc"));
            }
            return Reply.Detail(405, "Method Not Allowed");
        }

        // ---- token --------------------------------------------------------------------------------------------------

        private Reply IssueToken(HttpListenerRequest request, string body)
        {
            var fields = ReadFields(request, body);
            string user = fields["username"], password = fields["password"];
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
            {
                var missing = new List<string[]>();
                if (string.IsNullOrEmpty(user)) missing.Add(new[] { "body", "username" });
                if (string.IsNullOrEmpty(password)) missing.Add(new[] { "body", "password" });
                return Reply.Missing(missing.ToArray());
            }
            string known;
            if (Users.TryGetValue(user, out known))
            {
                if (known != password)
                    return Reply.Detail(401, "Usuario o contraseña incorrectos");
            }
            else if (FixedUsers)
                return Reply.Detail(401, "Usuario o contraseña incorrectos");
            else
                Users[user] = password;

            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            string value = Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            tokens[value] = new Token { User = user, Rfc = fields["rfc"], Issued = DateTime.Now };
            return Reply.Ok(new Dictionary<string, object> { { "Authorization", value }, { "token_type", "bearer" } });
        }

        // Form fields (urlencoded or multipart, as RestSharp sends parameters), a JSON body, the query or HTTP Basic.
        private static NameValueCollection ReadFields(HttpListenerRequest request, string body)
        {
            var fields = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            fields.Add(request.QueryString);
            string type = request.ContentType ?? string.Empty;
            if (type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                string boundary = type.Split(';').Select(p => p.Trim()).Where(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                    .Select(p => p.Substring(9).Trim('"')).FirstOrDefault();
                if (boundary != null)
                    foreach (var part in body.Split(new[] { "--" + boundary }, StringSplitOptions.None))
                    {
                        int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                        if (split < 0) continue;
                        string head = part.Substring(0, split);
                        int at = head.IndexOf("name=\"", StringComparison.OrdinalIgnoreCase);
                        if (at < 0) continue;
                        string name = head.Substring(at + 6, head.IndexOf('"', at + 6) - at - 6);
                        string value = part.Substring(split + 4);
                        if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
                        fields[name] = value;
                    }
            }
            else if (body.TrimStart().StartsWith("{"))
            {
                try
                {
                    var json = Reply.FromJson(body) as Dictionary<string, object>;
                    if (json != null)
                        foreach (var pair in json)
                            if (pair.Value != null && !(pair.Value is IDictionary) && !(pair.Value is object[]))
                                fields[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                }
                catch (Exception) { }
            }
            else if (body.Length > 0)
                fields.Add(HttpUtility.ParseQueryString(body));
            string auth = request.Headers["Authorization"];
            if (string.IsNullOrEmpty(fields["username"]) && auth != null && auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())).Split(new[] { ':' }, 2);
                    fields["username"] = pair[0];
                    if (pair.Length > 1) fields["password"] = pair[1];
                }
                catch (FormatException) { }
            }
            return fields;
        }

        private Reply Authenticate(HttpListenerRequest request, out Token token)
        {
            token = null;
            string header = request.Headers["Authorization"];
            if (string.IsNullOrWhiteSpace(header))
                return Reply.Detail(401, "Not authenticated");
            string value = header.Trim();
            int space = value.LastIndexOf(' ');
            if (space >= 0)
                value = value.Substring(space + 1);
            if (!tokens.TryGetValue(value, out token))
                return Reply.Detail(401, "Token inválido o expirado");
            return null;
        }

        // ---- AVC ----------------------------------------------------------------------------------------------------

        private Reply CreateAvc(Token token, Dictionary<string, object> json, string body)
        {
            if (json == null)
                return Reply.Missing(new[] { "body" });
            var missing = new List<string[]>();
            foreach (var name in new[] { "aduana", "tipo_operacion_id", "modalidad_cruce_id", "tipo_documento_id" })
                if (!json.ContainsKey(name) || json[name] == null || Convert.ToString(json[name], CultureInfo.InvariantCulture).Trim().Length == 0)
                    missing.Add(new[] { "body", name });
            if (missing.Count > 0)
                return Reply.Missing(missing.ToArray());

            var avc = new Avc { User = token.User };
            string aduana = new string(Str(json, "aduana").Where(char.IsDigit).ToArray());
            avc.Numero = aduana + DateTime.Now.ToString("yy", CultureInfo.InvariantCulture) + (++sequence).ToString("D8", CultureInfo.InvariantCulture);
            SetBody(avc, json);
            string error = AddPedimentosFrom(avc, Dig(json, "documentos_aduanales", "pedimentos"));
            if (error != null)
                return Reply.Detail(422, error);
            avcs[avc.Numero] = avc;
            return Reply.Ok(Issued(avc, Folio(avc, body)));
        }

        private Reply UpdateAvc(Token token, string numero, Dictionary<string, object> json, string body)
        {
            if (json == null)
                return Reply.Missing(new[] { "body" });
            Avc avc;
            var refusal = Find(token, numero, out avc);
            if (refusal != null)
                return refusal;
            // An update sends the whole AVC again (LoadObjectPostAVC): the pedimentos it carries replace the AVC's.
            var pedimentos = Dig(json, "documentos_aduanales", "pedimentos");
            var before = avc.Pedimentos.ToList();
            if (pedimentos is Dictionary<string, object>)
                avc.Pedimentos.Clear();
            string error = AddPedimentosFrom(avc, pedimentos);
            if (error != null)
            {
                avc.Pedimentos.Clear();
                avc.Pedimentos.AddRange(before);
                return Reply.Detail(422, error);
            }
            SetBody(avc, json);
            return Reply.Ok(Issued(avc, Folio(avc, body)));
        }

        private Reply DeleteAvc(Token token, string numero, string body)
        {
            Avc avc;
            var refusal = Find(token, numero, out avc);
            if (refusal != null)
                return refusal;
            var folio = Folio(avc, body);
            avcs.Remove(avc.Numero);
            return Reply.Ok(new Dictionary<string, object> { { "mensaje", "Se eliminó el AVC " + avc.Numero }, { "folio_validacion", folio } });
        }

        private Reply GetAvc(Token token, string numero)
        {
            Avc avc;
            var refusal = Find(token, numero, out avc);
            if (refusal != null)
                return refusal;
            var answer = new Dictionary<string, object>();
            foreach (var pair in avc.Body)
                if (pair.Key != "documentos_aduanales" && pair.Key != "estatus" && pair.Key != "fecha_emision" && pair.Key != "fecha_vigencia")
                    answer[pair.Key] = pair.Value;
            var documentos = new Dictionary<string, object>();
            object sent;
            if (avc.Body.TryGetValue("documentos_aduanales", out sent) && sent is Dictionary<string, object>)
                foreach (var pair in (Dictionary<string, object>)sent)
                    documentos[pair.Key] = pair.Value;
            documentos["numero_avc"] = avc.Numero;
            var pedimentos = new Dictionary<string, object>();
            foreach (var kind in Kinds)
            {
                var list = avc.Pedimentos.Where(p => p.Kind == kind).Select(p =>
                {
                    var item = new Dictionary<string, object>(p.Fields);
                    item["llave"] = p.Llave;
                    return (object)item;
                }).ToArray();
                if (list.Length > 0)
                    pedimentos[kind] = list;
            }
            documentos["pedimentos"] = pedimentos;
            answer["documentos_aduanales"] = documentos;
            answer["numero_avc"] = avc.Numero;
            answer["fecha_emision"] = avc.Emision.ToString(DateFormat, CultureInfo.InvariantCulture);
            answer["fecha_vigencia"] = avc.Vigencia.ToString(DateFormat, CultureInfo.InvariantCulture);
            string estatus = Str(avc.Body, "estatus");
            answer["estatus_aviso_cruce"] = !string.IsNullOrEmpty(estatus) ? estatus : (DateTime.Now <= avc.Vigencia ? "VIGENTE" : "VENCIDO");
            answer["url_detail"] = BaseUrl + "/avc/" + Uri.EscapeDataString(avc.Numero);
            answer["peticiones"] = avc.Peticiones.Cast<object>().ToArray();
            return Reply.Ok(answer);
        }

        private Reply AddPedimentos(Token token, string numero, Dictionary<string, object> json, string body)
        {
            if (json == null)
                return Reply.Missing(new[] { "body" });
            var missing = new List<string[]>();
            if (numero == null && string.IsNullOrEmpty(Str(json, "numero_avc"))) missing.Add(new[] { "body", "numero_avc" });
            if (!(Dig(json, "pedimentos") is Dictionary<string, object>)) missing.Add(new[] { "body", "pedimentos" });
            if (missing.Count > 0)
                return Reply.Missing(missing.ToArray());
            Avc avc;
            var refusal = Find(token, numero ?? Str(json, "numero_avc"), out avc);
            if (refusal != null)
                return refusal;
            string error = AddPedimentosFrom(avc, Dig(json, "pedimentos"));
            if (error != null)
                return Reply.Detail(422, error);
            return Reply.Ok(Issued(avc, Folio(avc, body)));
        }

        private Reply RemovePedimentos(Token token, string numero, Dictionary<string, object> json, string body)
        {
            if (json == null)
                return Reply.Missing(new[] { "body" });
            var missing = new List<string[]>();
            if (numero == null && string.IsNullOrEmpty(Str(json, "numero_avc"))) missing.Add(new[] { "body", "numero_avc" });
            var sent = Dig(json, "pedimentos") as Dictionary<string, object>;
            if (sent == null) missing.Add(new[] { "body", "pedimentos" });
            if (missing.Count > 0)
                return Reply.Missing(missing.ToArray());
            Avc avc;
            var refusal = Find(token, numero ?? Str(json, "numero_avc"), out avc);
            if (refusal != null)
                return refusal;
            var found = new List<Pedimento>();
            foreach (var pair in sent)
            {
                var list = pair.Value as object[];
                if (list == null) continue;
                foreach (var entry in list.OfType<Dictionary<string, object>>())
                {
                    string llave = Str(entry, "llave");
                    if (string.IsNullOrEmpty(llave))
                        return Reply.Missing(new[] { "body", "pedimentos", pair.Key, "llave" });
                    var match = avc.Pedimentos.FirstOrDefault(p => p.Kind == pair.Key && Key(p.Llave) == Key(llave))
                                ?? avc.Pedimentos.FirstOrDefault(p => p.Kind == pair.Key && Key(Str(p.Fields, "numero_pedimento")) == Key(llave));
                    if (match == null)
                        return Reply.Detail(404, "No existe el pedimento con llave " + llave + " en el AVC " + avc.Numero);
                    found.Add(match);
                }
            }
            if (found.Count == 0)
                return Reply.Missing(new[] { "body", "pedimentos" });
            var folio = Folio(avc, body);
            foreach (var p in found)
                avc.Pedimentos.Remove(p);
            return Reply.Ok(new Dictionary<string, object>
            {
                { "mensaje", "Se eliminaron " + found.Count + " pedimento(s) del AVC " + avc.Numero }, { "folio_validacion", folio }
            });
        }

        // ---- helpers ------------------------------------------------------------------------------------------------

        private Reply Find(Token token, string numero, out Avc avc)
        {
            avc = null;
            if (string.IsNullOrEmpty(numero))
                return Reply.Missing(new[] { "body", "numero_avc" });
            if (!avcs.TryGetValue(numero, out avc) || avc.User != token.User)
            {
                avc = null;
                return Reply.Detail(404, "No se encontró el AVC " + numero);
            }
            return null;
        }

        private static void SetBody(Avc avc, Dictionary<string, object> json)
        {
            avc.Body = new Dictionary<string, object>(json);
            DateTime sent;
            avc.Emision = TryDate(Str(json, "fecha_emision"), out sent) ? sent : (avc.Emision == default(DateTime) ? DateTime.Now : avc.Emision);
            avc.Vigencia = TryDate(Str(json, "fecha_vigencia"), out sent) ? sent : avc.Emision.AddHours(24);
        }

        private static bool TryDate(string text, out DateTime value)
        {
            value = default(DateTime);
            return !string.IsNullOrEmpty(text) &&
                   (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ||
                    DateTime.TryParse(text, CultureInfo.CreateSpecificCulture("es-MX"), DateTimeStyles.None, out value));
        }

        // Adds the pedimentos of a "pedimentos" object; a pedimento already on the AVC (same llave) is refused.
        private static string AddPedimentosFrom(Avc avc, object pedimentos)
        {
            var sent = pedimentos as Dictionary<string, object>;
            if (sent == null)
                return null;
            var added = new List<Pedimento>();
            foreach (var pair in sent)
            {
                var list = pair.Value as object[];
                if (list == null) continue;
                foreach (var entry in list.OfType<Dictionary<string, object>>())
                {
                    if (string.IsNullOrEmpty(Str(entry, "numero_pedimento")))
                        return "Falta numero_pedimento en pedimentos." + pair.Key;
                    var parts = new List<string> { Str(entry, "autorizacion"), Str(entry, "numero_pedimento") };
                    if (pair.Key != "normal" && entry.ContainsKey("consecutivo"))
                        parts.Add(Str(entry, "consecutivo"));
                    var p = new Pedimento { Kind = pair.Key, Fields = new Dictionary<string, object>(entry), Llave = string.Join("-", parts.Where(s => !string.IsNullOrEmpty(s))) };
                    if (avc.Pedimentos.Concat(added).Any(o => o.Kind == p.Kind && o.Llave == p.Llave))
                        return "El pedimento " + p.Llave + " ya está en el AVC " + avc.Numero;
                    added.Add(p);
                }
            }
            avc.Pedimentos.AddRange(added);
            return null;
        }

        private static Dictionary<string, object> Folio(Avc avc, string body)
        {
            string hash;
            using (var sha = SHA256.Create())
                hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(avc.Numero + "|" + (body ?? string.Empty)))).Replace("-", string.Empty);
            var folio = new Dictionary<string, object> { { "validacion_agencia", hash }, { "peticion_json", body ?? string.Empty } };
            avc.Peticiones.Add(folio);
            return folio;
        }

        private static Dictionary<string, object> Issued(Avc avc, Dictionary<string, object> folio)
        {
            return new Dictionary<string, object>
            {
                { "numero_avc", avc.Numero },
                { "fecha_emision", avc.Emision.ToString(DateFormat, CultureInfo.InvariantCulture) },
                { "fecha_vigencia", avc.Vigencia.ToString(DateFormat, CultureInfo.InvariantCulture) },
                { "folio_validacion", folio }
            };
        }

        private static object Dig(Dictionary<string, object> json, params string[] path)
        {
            object current = json;
            foreach (var name in path)
            {
                var map = current as Dictionary<string, object>;
                if (map == null || !map.TryGetValue(name, out current))
                    return null;
            }
            return current;
        }

        private static string Str(Dictionary<string, object> json, string name)
        {
            object value;
            if (json == null || !json.TryGetValue(name, out value) || value == null)
                return null;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Key(string text)
        {
            return text == null ? null : new string(text.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
    }
}
