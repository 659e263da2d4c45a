# Plain stand-in (not part of this product) for the two tariff sources of FraccionBLL's tasks: tariff@ccess's SOAP service
# WSConsultTariffaccess (TaskActualizarFracciones: ConsultTariffaccess(LastUpdateDate, Enviroment) with the header
# WebServiceCredentials, DB settings URLWSConsultTariffaccess, UserWSConsultTariffaccess, PassWSConsultTariffaccess) and
# EDICOMEX's tariff file (TaskConsultaFraccionesEDICOMEX: a zip on the FTP holding a text of records ended by |~^|, fields
# parted by |~|; 83 fields, or 85 with the NICO). From the data file (--data FILE, JSON {"tariffaccess": [the service's
# WSConsultTariffaccessResponse, as element: value], "edicomex": [{"Fraccion", "Nico", "DFraccion", "Unidad", "Igi", "Ige",
# "Fecha": "yyyy-mm-dd", ...}]}) it answers the fractions updated after LastUpdateDate (other credentials: one answer with
# its Log) and writes the file at start (--zip PATH, its text named --text).
# Usage: tariffaccess.py --port P --data FILE [--user NAME:PASSWORD] [--zip PATH --text NAME]
import argparse
import json
import os
import re
import zipfile
from datetime import date
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, required=True)
parser.add_argument("--data", required=True)
parser.add_argument("--user")
parser.add_argument("--zip")
parser.add_argument("--text", default="TIGIE.txt")
args = parser.parse_args()

with open(args.data, encoding="utf-8") as f:
    data = json.load(f)

# EDICOMEX's fields in their order (those the data leaves out are empty)
HEAD = ["Fraccion", "Seccion", "DSeccion", "Capitulo", "DCapitulo", "Partida", "DPartida", "SubPart", "DSubPart", "DFraccion"]
TAIL = ["Unidad", "Igi", "Ivai", "Ivaiff", "Impff", "Ige", "Ivae", "Ivaeff", "Textimp", "Restricci", "Restricce", "Anexos",
        "Anexo18", "CuotasComp", "Cuposi", "Cupose", "Observai", "Observae"] + ["Pais%d" % i for i in range(30)] + ["Textpai"] + ["Pps%d" % i for i in range(23)]


def record(r):
    fecha = date.fromisoformat(r["Fecha"]).strftime("%d/%m/%y")
    head = [r.get(k, "") for k in HEAD]
    if r.get("Nico"):
        head = head[:1] + [r["Nico"]] + head[1:] + [r.get("DesNico", "")]
    return "|~|".join(head + [str(r.get(k, "")) for k in TAIL] + [fecha]) + "|~^|"


if args.zip:
    os.makedirs(os.path.dirname(args.zip), exist_ok=True)
    with zipfile.ZipFile(args.zip, "w") as z:
        z.writestr(args.text, "\r\n".join(record(r) for r in data.get("edicomex", [])) + "\r\n")

# the item element of each array of the answer
ITEM = {"Tratados": "Tratado", "Paises": "Pais", "Normas": "Norma", "CuotasCompensatorias": "CuotaCompensatoria", "Cupos": "Cupo",
        "Restricciones": "Restriccion", "Sectores": "Sector", "Anexos": "Anexo", "Observaciones": "Observacion"}
LISTS = ["Tratados", "CuotasCompensatorias", "Restricciones", "Sectores", "Observaciones"]


def xml(name, value):
    if isinstance(value, list):
        return "<%s>%s</%s>" % (name, "".join(xml(ITEM[name], v) for v in value), name)
    if isinstance(value, dict):
        return "<%s>%s</%s>" % (name, "".join(xml(k, v) for k, v in value.items()), name)
    if isinstance(value, bool):
        value = "true" if value else "false"
    return "<%s>%s</%s>" % (name, escape(str(value)), name)


def answer(items):
    body = "".join(xml("WSConsultTariffaccessResponse", dict(i, **{k: i.get(k, []) for k in LISTS})) for i in items)
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
            '<ConsultTariffaccessResponse xmlns="http://tempuri.org/"><ConsultTariffaccessResult>%s</ConsultTariffaccessResult>'
            '</ConsultTariffaccessResponse></soap:Body></soap:Envelope>' % body)


def field(text, name):
    m = re.search(r"<(?:\w+:)?%s[^>]*>([^<]*)<" % name, text)
    return m.group(1) if m else ""


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        text = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if args.user and "%s:%s" % (field(text, "Username"), field(text, "Password")) != args.user:
            items = [{"Log": "Usuario o contraseña no válidos"}]
        else:
            since = field(text, "LastUpdateDate")[:19]
            items = [i for i in data.get("tariffaccess", []) if str(i.get("FechaActualizacion", ""))[:19] > since]
        raw = answer(items).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(raw)))
        self.end_headers()
        self.wfile.write(raw)

    def log_message(self, fmt, *a):
        print("%s %s" % (self.command, self.path), flush=True)


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
