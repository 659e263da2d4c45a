// TariffServer: plain stand-in for the tariff services the project calls (not their vendors' code), written from its
// clients. One HttpListener on 127.0.0.1 answers three services, whatever the path:
//  - the Tarifa web service (SOAP 1.1, namespace http://tempuri.org/; 007 TarifaSoapClient, which
//    WebServiceTool.CreateWSTarifa, at the TarifaWebService setting): ConsultarFracciones,
//    ConsultarTratados, ConsultarProsec, ConsultarRestricciones, ConsultarNormas, ConsultarAnexos (each takes
//    Fracciones, a list like '84713001','85044099') and ConsultarFactorMoneda; each answers a DataSet of one table with
//    the columns ActualizacionesTarifa and FraccionBLL read;
//  - tariff@ccess's swFracciones (SOAP 1.1, http://tempuri.org/; 013 swFraccionesSoapClient on the endpoint configuration
//    "swFraccionesSoap"): FiltrarFracciones (first column IdFraccion) and ConsultarImpuestosXId (first column UMT), as
//    ParteUMTBLL.TaskUpdateUMTFromTarifa reads them;
//  - the HTS web service (ParteModeloBLL.GetHTSCode: GET <HTSWebService>?PartNumber=P&IdCountry=N): the fracción
//    classified for that part and country, as plain text; 404 when there is none;
//  - tariff@ccess's fracción page (Pop_Fracciones frames <TariffAccess2URL>/Pages/Fracciones.aspx?Fraccion=X): GET, a plain
//    HTML page of the fracción's loaded fields and its lists in tables; a "not loaded" page with 404 when there is none.
// The operation of a POST is its SOAPAction (else the name of the body's element). Nothing is canned: the answers come
// from the data loaded with --data FILE or posted to /TariffServer/Load (the stand-in's own path, since the real
// services get their data elsewhere), JSON of this shape, every field optional but Fraccion:
//   { "fracciones": [ { "IdFraccion": 1, "Fraccion": "84713001", "Descripcion": "...", "DesUnidadMedida": "PIEZA",
//       "UMT": "6", "Tigi": 0, "Tige": 0, "IVA": 16, "IdSeccion": 16, "VigenciaIni": "2020-01-01", "VigenciaFin": null,
//       "Tratados": [ { "ClaveISOPais", "Tratado", "ClaveTratado", "Tasa", "VigenciaIni", "VigenciaFin", "Activo" } ],
//       "Prosec": [ { "Numero", "Tasa", "FechaOficial", "FechaHasta", "Descripcion", "Activo" } ],
//       "Restricciones": [ { "Tipo", "Descripcion", "ClaveAnexo", "Justificacion", "Secretaria", "SecretariaLink", "Publicacion" } ],
//       "Normas": [ { "Descripcion", "Justificacion", "Publicacion" } ], "Anexos": [ { "Descripcion", "Justificacion", "Publicacion" } ],
//       "IdArticulo": [..], "IdEntidad": [..], "IdSector": [..] } ],
//     "FactorMoneda": [ { any columns } ],
//     "HTS": [ { "PartNumber": "P-100", "IdCountry": 193, "Fraccion": "8471.30.01" } ] }
// A fracción loaded again (same Fraccion) replaces the earlier one; IdFraccion defaults to the order of loading.
// Unknown fracciones give empty tables (with the columns the clients name), which the clients handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml;

namespace Tariff.Server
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
                    case "--data": store.Load(File.ReadAllText(args[i + 1], Encoding.UTF8)); break;
                }
            }
            if (port == 0)
            {
                Console.Error.WriteLine("usage: TariffServer --port PORT [--data FILE.json]... [--parent-pid PID]");
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("TariffServer listening on http://127.0.0.1:" + port + "/ (" + store.Count + " fracciones loaded)");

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
            var request = context.Request;
            int status = 200;
            string type = "text/xml; charset=utf-8", text;
            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                if (request.HttpMethod == "GET" && request.QueryString["PartNumber"] != null)
                {
                    type = "text/plain; charset=utf-8";
                    int country;
                    int.TryParse(request.QueryString["IdCountry"], NumberStyles.Integer, CultureInfo.InvariantCulture, out country);
                    lock (store)
                        text = store.Hts(request.QueryString["PartNumber"], country);
                    if (text == null)
                    {
                        status = 404;
                        text = "No HTS code for part " + request.QueryString["PartNumber"] + " and country " + request.QueryString["IdCountry"];
                    }
                }
                else if (request.HttpMethod == "GET" && request.Url.AbsolutePath.EndsWith("/Pages/Fracciones.aspx", StringComparison.OrdinalIgnoreCase))
                {
                    type = "text/html; charset=utf-8";
                    lock (store)
                        text = store.Page(request.QueryString["Fraccion"]);
                    if (text == null)
                    {
                        status = 404;
                        text = "<html><head><title>Fracción " + WebUtility.HtmlEncode(request.QueryString["Fraccion"]) + "</title></head><body><p>Fracción "
                               + WebUtility.HtmlEncode(request.QueryString["Fraccion"]) + ": not loaded</p></body></html>";
                    }
                }
                else if (request.HttpMethod == "POST" && request.Url.AbsolutePath.TrimEnd('/').Equals("/TariffServer/Load", StringComparison.OrdinalIgnoreCase))
                {
                    type = "text/plain; charset=utf-8";
                    lock (store)
                        text = store.Load(body) + " fracciones loaded";
                }
                else if (request.HttpMethod == "POST")
                    text = Soap.Answer(store, request.Headers["SOAPAction"], body, out status);
                else
                {
                    status = 405;
                    type = "text/plain; charset=utf-8";
                    text = "POST a SOAP request, or GET ?PartNumber=P&IdCountry=N or /Pages/Fracciones.aspx?Fraccion=X";
                }
            }
            catch (Exception ex)
            {
                status = 500;
                text = Soap.Fault("soap:Server", ex.Message);
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }
    }

    internal static class Soap
    {
        private const string Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Tempuri = "http://tempuri.org/";

        public static string Answer(Store store, string soapAction, string body, out int status)
        {
            var document = new XmlDocument();
            try { document.LoadXml(body); }
            catch (XmlException ex) { status = 400; return Fault("soap:Client", "The request is not XML: " + ex.Message); }
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("s", Envelope);
            var call = document.SelectSingleNode("/s:Envelope/s:Body/*", ns) as XmlElement;
            if (call == null) { status = 400; return Fault("soap:Client", "No SOAP 1.1 body"); }
            string operation = (soapAction ?? string.Empty).Trim('"', ' ');
            operation = operation.Length > 0 ? operation.Substring(operation.LastIndexOf('/') + 1) : call.LocalName;

            Func<string, string> arg = name =>
            {
                foreach (XmlNode child in call.ChildNodes)
                    if (child.NodeType == XmlNodeType.Element && child.LocalName == name)
                        return child.InnerText;
                return null;
            };
            Func<string, int> intArg = name =>
            {
                int value;
                return int.TryParse(arg(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : -1;
            };
            Func<string, DateTime> dateArg = name =>
            {
                DateTime value;
                string text = arg(name);
                return text != null && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : new DateTime(1900, 1, 1);
            };

            DataTable table;
            lock (store)
            {
                switch (operation)
                {
                    case "ConsultarFracciones": table = store.Fracciones(arg("Fracciones")); break;
                    case "ConsultarTratados": table = store.Children(arg("Fracciones"), "Tratados", "ClaveISOPais", "Tratado", "ClaveTratado", "Tasa", "VigenciaIni", "VigenciaFin", "Activo"); break;
                    case "ConsultarProsec": table = store.Children(arg("Fracciones"), "Prosec", "Numero", "Tasa", "FechaOficial", "FechaHasta", "Descripcion", "Activo"); break;
                    case "ConsultarRestricciones": table = store.Children(arg("Fracciones"), "Restricciones", "Tipo", "Descripcion", "ClaveAnexo", "Justificacion", "Secretaria", "SecretariaLink", "Publicacion"); break;
                    case "ConsultarNormas": table = store.Children(arg("Fracciones"), "Normas", "Descripcion", "Justificacion", "Publicacion"); break;
                    case "ConsultarAnexos": table = store.Children(arg("Fracciones"), "Anexos", "Descripcion", "Justificacion", "Publicacion"); break;
                    case "ConsultarFactorMoneda": table = store.FactorMoneda(); break;
                    case "FiltrarFracciones":
                        table = store.Filtrar(intArg("IdSeccion"), arg("Fraccion"), dateArg("VigenciaIni"), dateArg("VigenciaFin"), arg("Norma"),
                            intArg("TipoRestriccion"), intArg("IdArticulo"), intArg("IdEntidad"), intArg("IdSector"));
                        break;
                    case "ConsultarImpuestosXId": table = store.Impuestos(intArg("IdFraccion")); break;
                    default:
                        status = 500;
                        return Fault("soap:Client", "Server did not recognize the value of HTTP Header SOAPAction: " + soapAction + ".");
                }
            }

            var dataSet = new DataSet("NewDataSet");
            table.TableName = "Table";
            dataSet.Tables.Add(table);
            dataSet.AcceptChanges();
            var output = new StringBuilder();
            var settings = new XmlWriterSettings { Encoding = Encoding.UTF8, OmitXmlDeclaration = false };
            using (var writer = XmlWriter.Create(new StringWriterUtf8(output), settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", Envelope);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("Body", Envelope);
                writer.WriteStartElement(operation + "Response", Tempuri);
                writer.WriteStartElement(operation + "Result", Tempuri);
                dataSet.WriteXmlSchema(writer);
                dataSet.WriteXml(writer, XmlWriteMode.DiffGram);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            status = 200;
            return output.ToString();
        }

        public static string Fault(string code, string message)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Envelope + "\"><soap:Body><soap:Fault><faultcode>" + code +
                   "</faultcode><faultstring>" + System.Security.SecurityElement.Escape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
        }

        private sealed class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder builder) : base(builder, CultureInfo.InvariantCulture) { }
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }
    }

    internal sealed class Store
    {
        private static readonly string[] FraccionColumns = { "Fraccion", "Descripcion", "DesUnidadMedida", "UMT", "Tigi", "Tige", "IVA" };
        private readonly List<Dictionary<string, object>> fracciones = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> factores = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> hts = new List<Dictionary<string, object>>();
        private int nextId;

        public int Count { get { return fracciones.Count; } }

        public int Load(string json)
        {
            var data = new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(json) as Dictionary<string, object>;
            if (data == null)
                throw new InvalidDataException("The data is not a JSON object");
            int loaded = 0;
            foreach (var item in List(data, "fracciones"))
            {
                string key = Digits(Text(item, "Fraccion"));
                if (key.Length == 0)
                    throw new InvalidDataException("A fracción without Fraccion");
                var earlier = fracciones.FindIndex(f => Digits(Text(f, "Fraccion")) == key);
                int id;
                if (!item.ContainsKey("IdFraccion") || !int.TryParse(Text(item, "IdFraccion"), out id))
                    item["IdFraccion"] = earlier >= 0 ? fracciones[earlier]["IdFraccion"] : ++nextId;
                else
                    nextId = Math.Max(nextId, id);
                if (earlier >= 0) fracciones[earlier] = item; else fracciones.Add(item);
                loaded++;
            }
            factores.AddRange(List(data, "FactorMoneda"));
            hts.AddRange(List(data, "HTS"));
            return loaded;
        }

        // Tarifa.ConsultarFracciones: one row per fracción asked for and known.
        public DataTable Fracciones(string list)
        {
            var found = Asked(list).ToList();
            var table = Table(FraccionColumns.Concat(found.SelectMany(f => f.Where(p => IsScalar(p.Value)).Select(p => p.Key))));
            foreach (var f in found)
                Add(table, f, null);
            return table;
        }

        // Tarifa.ConsultarTratados/Prosec/Restricciones/Normas/Anexos: the fracción's rows of that kind, with its Fraccion.
        public DataTable Children(string list, string kind, params string[] columns)
        {
            var rows = Asked(list).SelectMany(f => List(f, kind).Select(r => new { f, r })).ToList();
            var table = Table(new[] { "Fraccion" }.Concat(columns).Concat(rows.SelectMany(x => x.r.Keys)));
            foreach (var x in rows)
                Add(table, x.r, Text(x.f, "Fraccion"));
            return table;
        }

        public DataTable FactorMoneda()
        {
            var table = Table(factores.SelectMany(f => f.Keys));
            foreach (var f in factores)
                Add(table, f, null);
            return table;
        }

        // swFracciones.FiltrarFracciones: -1, "%" or 1900-01-01 mean "any"; a fracción number matches by its leading digits.
        public DataTable Filtrar(int idSeccion, string fraccion, DateTime vigenciaIni, DateTime vigenciaFin, string norma,
                                 int tipoRestriccion, int idArticulo, int idEntidad, int idSector)
        {
            var table = Table(new[] { "IdFraccion", "Fraccion", "Descripcion", "IdSeccion", "VigenciaIni", "VigenciaFin" });
            string prefix = Digits(fraccion);
            Regex normaLike = string.IsNullOrEmpty(norma) || norma.Trim('%').Length == 0 ? null
                : new Regex("^" + Regex.Escape(norma).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
            foreach (var f in fracciones)
            {
                if (idSeccion != -1 && Text(f, "IdSeccion") != idSeccion.ToString(CultureInfo.InvariantCulture)) continue;
                if (prefix.Length > 0 && !Digits(Text(f, "Fraccion")).StartsWith(prefix, StringComparison.Ordinal)) continue;
                if (vigenciaIni.Year > 1900 && Date(f, "VigenciaFin") is DateTime fin && fin < vigenciaIni) continue;
                if (vigenciaFin.Year > 1900 && Date(f, "VigenciaIni") is DateTime ini && ini > vigenciaFin) continue;
                if (normaLike != null && !List(f, "Normas").Any(n => n.Values.Any(v => v != null && normaLike.IsMatch(Convert.ToString(v, CultureInfo.InvariantCulture))))) continue;
                if (tipoRestriccion != -1 && !List(f, "Restricciones").Any(r => Text(r, "Tipo") == tipoRestriccion.ToString(CultureInfo.InvariantCulture))) continue;
                if (!Has(f, "IdArticulo", idArticulo) || !Has(f, "IdEntidad", idEntidad) || !Has(f, "IdSector", idSector)) continue;
                Add(table, f, null);
            }
            return table;
        }

        // swFracciones.ConsultarImpuestosXId: the fracción's unit of the tariff (first column) and its rates.
        public DataTable Impuestos(int idFraccion)
        {
            var table = Table(new[] { "UMT", "DesUnidadMedida", "Tigi", "Tige", "IVA" });
            foreach (var f in fracciones.Where(f => Text(f, "IdFraccion") == idFraccion.ToString(CultureInfo.InvariantCulture)))
                Add(table, f, null);
            return table;
        }

        // tariff@ccess's Pages/Fracciones.aspx: the fracción's fields in a table, each list of rows (Tratados, Prosec, ...) in one more.
        public string Page(string fraccion)
        {
            var f = Asked(fraccion).FirstOrDefault();
            if (f == null) return null;
            Func<object, string> cell = v => WebUtility.HtmlEncode(v is object[] many ? string.Join(", ", many.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)))
                                                                                      : Convert.ToString(v, CultureInfo.InvariantCulture));
            var html = new StringBuilder("<html><head><title>Fracción " + cell(Text(f, "Fraccion")) + "</title></head><body><table border=\"1\">");
            foreach (var p in f.Where(p => !List(f, p.Key).Any()))
                html.Append("<tr><th>" + cell(p.Key) + "</th><td>" + cell(p.Value) + "</td></tr>");
            html.Append("</table>");
            foreach (var p in f.Where(p => List(f, p.Key).Any()))
            {
                var rows = List(f, p.Key).ToList();
                var columns = rows.SelectMany(r => r.Keys).Distinct().ToList();
                html.Append("<h3>" + cell(p.Key) + "</h3><table border=\"1\"><tr>" + string.Concat(columns.Select(c => "<th>" + cell(c) + "</th>")) + "</tr>");
                foreach (var r in rows)
                    html.Append("<tr>" + string.Concat(columns.Select(c => "<td>" + (r.ContainsKey(c) ? cell(r[c]) : "") + "</td>")) + "</tr>");
                html.Append("</table>");
            }
            return html.Append("</body></html>").ToString();
        }

        public string Hts(string partNumber, int country)
        {
            var match = hts.LastOrDefault(h => string.Equals(Text(h, "PartNumber"), partNumber, StringComparison.OrdinalIgnoreCase)
                                               && (!h.ContainsKey("IdCountry") || Text(h, "IdCountry") == country.ToString(CultureInfo.InvariantCulture)));
            return match == null ? null : Text(match, "Fraccion");
        }

        private IEnumerable<Dictionary<string, object>> Asked(string list)
        {
            var keys = new HashSet<string>((list ?? string.Empty).Split(',').Select(Digits).Where(k => k.Length > 0));
            return fracciones.Where(f => keys.Contains(Digits(Text(f, "Fraccion"))));
        }

        private static bool Has(Dictionary<string, object> f, string name, int value)
        {
            if (value == -1) return true;
            object held;
            if (!f.TryGetValue(name, out held) || held == null) return false;
            var many = held as object[];
            var all = many ?? new[] { held };
            return all.Any(v => Convert.ToString(v, CultureInfo.InvariantCulture) == value.ToString(CultureInfo.InvariantCulture));
        }

        private static DataTable Table(IEnumerable<string> columns)
        {
            var table = new DataTable("Table");
            foreach (var name in columns.Distinct(StringComparer.OrdinalIgnoreCase))
                table.Columns.Add(name, typeof(string));
            return table;
        }

        private static void Add(DataTable table, Dictionary<string, object> values, string fraccion)
        {
            var row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                object value;
                if (column.ColumnName == "Fraccion" && fraccion != null)
                    row[column] = fraccion;
                else if (values.TryGetValue(column.ColumnName, out value) && value != null && IsScalar(value))
                    row[column] = value is bool b ? (b ? "1" : "0") : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            table.Rows.Add(row);
        }

        private static bool IsScalar(object value) { return !(value is IDictionary) && !(value is object[]); }

        private static IEnumerable<Dictionary<string, object>> List(Dictionary<string, object> data, string name)
        {
            object value;
            return data.TryGetValue(name, out value) && value is object[] list ? list.OfType<Dictionary<string, object>>() : Enumerable.Empty<Dictionary<string, object>>();
        }

        private static string Text(Dictionary<string, object> data, string name)
        {
            object value;
            return data.TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        private static DateTime? Date(Dictionary<string, object> data, string name)
        {
            DateTime value;
            string text = Text(data, name);
            return text != null && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : (DateTime?)null;
        }

        private static string Digits(string text)
        {
            return text == null ? string.Empty : new string(text.Where(char.IsDigit).ToArray());
        }
    }
}
