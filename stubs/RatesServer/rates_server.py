# Plain stand-in (not part of this product) for the exchange rates REST API that TipoCambioMisavoBLL.TaskConsultaTipoCambio
# (DB setting MisavoAPIURL: .../series/{serie}/datos/{from}/{to}) and FactorMonedaMisavoBLL.UpdateCurrencyFactorMISAVO
# (MisavoAPIURLOportuno: .../series/{serie}/datos/oportuno) call with the header Bmx-Token (MisavoAPIToken). It answers
# {"bmx": {"series": [{"idSerie", "titulo", "datos": [{"fecha": "dd/MM/yyyy", "dato": "..."}]}]}} from the rates of the
# data file (--data FILE, JSON {"SERIE": {"titulo": "...", "datos": [{"fecha": "yyyy-mm-dd", "dato": "17.25"}]}}) or
# posted to /RatesServer/Load (the stand-in's own path): a range gives the rates of its dates, "oportuno" the latest one;
# a rate with no "fecha" stands for every date (a range without rates of its own gets it on its last date, "oportuno" today).
# No token: 401; an unknown series: 404.
# Usage: rates_server.py --port P [--data FILE] [--token TOKEN]
import argparse
import json
import re
from datetime import date
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, required=True)
parser.add_argument("--data")
parser.add_argument("--token")
args = parser.parse_args()

series = {}
if args.data:
    with open(args.data, encoding="utf-8") as f:
        series.update(json.load(f))


def answer(serie, rows):
    data = [{"fecha": date.fromisoformat(r["fecha"]).strftime("%d/%m/%Y"), "dato": str(r["dato"])} for r in rows]
    return {"bmx": {"series": [{"idSerie": serie, "titulo": series[serie].get("titulo", serie), "datos": data}]}}


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body):
        raw = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(raw)))
        self.end_headers()
        self.wfile.write(raw)

    def do_POST(self):
        if not self.path.endswith("/RatesServer/Load"):
            return self.reply(404, {"error": "not found"})
        series.update(json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")))
        self.reply(200, {"series": len(series)})

    def do_GET(self):
        token = self.headers.get("Bmx-Token")
        if not token or (args.token and token != args.token):
            return self.reply(401, {"error": {"mensaje": "Token no valido"}})
        m = re.search(r"/series/([^/]+)/datos/(oportuno|(\d{4}-\d{2}-\d{2})/(\d{4}-\d{2}-\d{2}))/?$", self.path.split("?")[0])
        if not m or m.group(1) not in series:
            return self.reply(404, {"error": {"mensaje": "Serie no encontrada"}})
        rows = sorted([r for r in series[m.group(1)].get("datos", []) if r.get("fecha")], key=lambda r: r["fecha"])
        every = [dict(r, fecha=m.group(4) or date.today().isoformat()) for r in series[m.group(1)].get("datos", []) if not r.get("fecha")]
        if m.group(2) == "oportuno":
            rows = rows[-1:] or every
        else:
            rows = [r for r in rows if m.group(3) <= r["fecha"] <= m.group(4)] or every
        self.reply(200, answer(m.group(1), rows))

    def log_message(self, fmt, *a):
        print("%s %s" % (self.command, self.path), flush=True)


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
