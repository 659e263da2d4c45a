# Plain stand-in (not part of this product) for the customs broker's system (SIS) that the pedimento page sends a
# pedimento's full data and its remittances to (WebServiceExternalBLL.CallWebService: an HTTP POST of the XML).
# It keeps each request it is sent as one file in the store folder and answers that the pedimento is in the customs
# system: <PedimentoStatus Status="14"/> (EnumPedimentoStatus.InCustomSystem, as PedimentoBLL.GetStatusPedimento reads it).
# Its path /Licenses is the outside service that a closed cross-dock release's order (CargoReleaseBLL.SendToExternal) and a
# transferred purchase or sales order's licence request (GetLicenses) are sent to (Web.config's LicenseWebService names its
# WebServiceExternal row): it keeps each request as licenses/ID.xml in the store folder and answers that it was received,
# the ID as the answer's MessageID (uuid:ID, which WebServiceExternalBLL.CallWebService logs as the call's GUID).
# Usage: customs_broker_system.py --port P --store DIR
import argparse
import os
import time
import uuid
from http.server import BaseHTTPRequestHandler, HTTPServer

parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, required=True)
parser.add_argument("--store", required=True)
args = parser.parse_args()
os.makedirs(args.store, exist_ok=True)

ANSWER = (b'<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
          b'<soap:Body><Result><PedimentoStatus Status="14" /></Result></soap:Body></soap:Envelope>')
LICENSE_ANSWER = (b'<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
                  b'<soap:Header><MessageID>uuid:%s</MessageID></soap:Header><soap:Body><Result>Received</Result></soap:Body></soap:Envelope>')


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        answer = ANSWER
        if self.path == "/Licenses":
            request = str(uuid.uuid4())
            os.makedirs(os.path.join(args.store, "licenses"), exist_ok=True)
            path = os.path.join(args.store, "licenses", request + ".xml")
            answer = LICENSE_ANSWER % request.encode("ascii")
        else:
            path = os.path.join(args.store, "%d.xml" % time.time_ns())
        with open(path, "wb") as f:
            f.write(body)
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)


HTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
