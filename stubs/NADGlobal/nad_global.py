# Plain stand-in (not part of this product) for the NAD Global (GaldaRio) integration service that Pag_SendNADFileFTP
# and the schedules send a pedimento's import-export file to (TransferGaldaRioFileBLL through WebServiceExternalBLL:
# an HTTP POST of the SOAP envelope, tempuri.org). FilePedimentoElectronico keeps the file it is sent (PedimendoElectronico,
# base64) under the store folder, in a folder named by a new transaction id, and answers that id
# (FilePedimentoElectronicoResult, 36 characters); a request without the file or its name is answered with the reason
# instead. GetValidaIntegracion answers OK for a transaction whose file it keeps, else the reason
# (GetValidaIntegracionResult).
# Usage: nad_global.py --port P --store DIR
import argparse
import base64
import os
import uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, required=True)
parser.add_argument("--store", required=True)
args = parser.parse_args()
os.makedirs(args.store, exist_ok=True)


def field(element, name):
    for child in element:
        if child.tag.rsplit("}", 1)[-1] == name:
            return (child.text or "").strip()
    return ""


def file_pedimento(request):
    name, data = os.path.basename(field(request, "Filename")), field(request, "PedimendoElectronico")
    if not name or not data:
        return "No se recibió el archivo del pedimento o su nombre."
    transaction = str(uuid.uuid4())
    folder = os.path.join(args.store, transaction)
    os.makedirs(folder)
    with open(os.path.join(folder, name), "wb") as f:
        f.write(base64.b64decode(data))
    with open(os.path.join(folder, "request.txt"), "w", encoding="utf-8") as f:
        for key in ("UserName", "Patente", "CuentaGlobalWeb", "chkSinImpuestos"):
            f.write("%s=%s\n" % (key, field(request, key)))
    return transaction


def valida_integracion(request):
    transaction = os.path.basename(field(request, "IDTransaccion"))
    if transaction and os.path.isdir(os.path.join(args.store, transaction)):
        return "OK"
    return "No existe la transacción %s." % transaction


METHODS = {"FilePedimentoElectronico": file_pedimento, "GetValidaIntegracion": valida_integracion}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = ET.fromstring(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        request = next(e for e in body.iter() if e.tag.rsplit("}", 1)[-1] in METHODS)
        method = request.tag.rsplit("}", 1)[-1]
        result = METHODS[method](request)
        answer = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                  '<%sResponse xmlns="http://tempuri.org/"><%sResult>%s</%sResult></%sResponse></soap:Body></soap:Envelope>'
                  % (method, method, escape(result), method, method)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)


HTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
