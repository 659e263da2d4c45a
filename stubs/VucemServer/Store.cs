// VucemServer: plain stand-in for the VUCEM web services (not SAT's code), written from the project's clients.
// What the stand-in keeps in memory: the registered pedimentos, the operations handed out, the COVEs received and the
// documents digitalized and the manifestaciones de valor received.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Vucem.Server
{
    internal class Store
    {
        private long lastOperation = 100000000;
        public readonly List<RegisteredPedimento> Pedimentos = new List<RegisteredPedimento>();
        public readonly Dictionary<long, string> PedimentoOperations = new Dictionary<long, string>();
        public readonly Dictionary<long, ReceivedCove> Coves = new Dictionary<long, ReceivedCove>();
        public readonly Dictionary<long, DigitizedDocument> Documents = new Dictionary<long, DigitizedDocument>();
        public readonly Dictionary<long, Manifestacion> Manifestaciones = new Dictionary<long, Manifestacion>();

        /// <summary>VUCEM's operation numbers: one sequence, within an int (the COVE client parses them as int).</summary>
        public long NextOperation()
        {
            return ++lastOperation;
        }
    }

    internal class RegisteredPedimento
    {
        public long? Aduana, Patente, Pedimento;
        public string Rfc;
        public DateTime? FechaPago;
        public XElement Content, Estado;
        public readonly SortedDictionary<long, XElement> Partidas = new SortedDictionary<long, XElement>();

        public string Key { get { return Aduana + "-" + Patente + "-" + Pedimento; } }

        /// <summary>The pedimento as registered, with its number (numeroDocumentoAgente) and, in the full consult, the
        /// numbers of its registered partidas when it does not list them.</summary>
        public XElement Answer(XNamespace ns, bool full)
        {
            var answer = Services.Renamed(Content, ns, "pedimento");
            if (Services.Child(Content, "numeroDocumentoAgente") == null)
                answer.AddFirst(new XElement(ns + "numeroDocumentoAgente", Pedimento.Value.ToString("D7")));
            if (full && Services.Child(Content, "partidas") == null)
                answer.Add(Partidas.Keys.Select(n => new XElement(ns + "partidas", n)));
            return answer;
        }
    }

    internal class ReceivedCove
    {
        public string User;
        public DateTime Received;
        public readonly List<CoveResult> Resultados = new List<CoveResult>();
    }

    internal class CoveResult
    {
        public string Factura, EDocument, NumeroAdenda, TipoOperacion;
        // the COVE's parties as sent (emisor, destinatario): RFC or tax id -> name, which the value manifest's acuse names
        public readonly Dictionary<string, string> Partes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Errores = new List<string>();
    }

    internal class DigitizedDocument
    {
        public string User, CadenaOriginal, EDocument;
        public DateTime Received;
    }

    internal class Manifestacion
    {
        public string User, EDocument, Rfc, RfcSolicitante, NombreSolicitante, CadenaOriginal, Firma;
        public readonly List<string> Coves = new List<string>();
        public DateTime Received;
    }
}
