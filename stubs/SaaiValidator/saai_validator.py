# Plain stand-in (not part of this product) for the SAAI M3 prevalidator's FTP and the customs brokers' FTP folders:
# an FTP server on 127.0.0.1 (Debian's python3-pyftpdlib), one folder per user. Each file put in the validator's
# upload folder is answered in its answers folder as the prevalidator answers: NAME.err with an F line for each
# pedimento of the file (register 501's number, 7 digits, then a 10-character acknowledgment taken from the file's
# content) and NAME.cla with the validator's XML answer (no errors found); a location's movement notice file (ENAME, its
# registers 2201 naming the RFC) is answered in RNAME with 2200|RFC|acknowledgment for each; the SAT's own checks are not
# rebuilt.
# Usage: saai_validator.py --port P --root DIR --user NAME:PASSWORD:FOLDER,FOLDER... [--user ...]
#        --validator NAME:UPLOADFOLDER:ANSWERSFOLDER
import argparse
import hashlib
import os

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, required=True)
parser.add_argument("--root", required=True)
parser.add_argument("--user", action="append", default=[])
parser.add_argument("--validator", required=True)
args = parser.parse_args()

authorizer = DummyAuthorizer()
for spec in args.user:
    name, password, folders = spec.split(":", 2)
    home = os.path.join(args.root, name)
    for folder in folders.split(","):
        os.makedirs(os.path.join(home, folder), exist_ok=True)
    authorizer.add_user(name, password, home, perm="elradfmwMT")
validator, upload, answers = args.validator.split(":")
upload_dir = os.path.realpath(os.path.join(args.root, validator, upload))
answers_dir = os.path.join(args.root, validator, answers)


def answer(path):
    with open(path, "rb") as f:
        content = f.read()
    acknowledgment = hashlib.sha1(content).hexdigest()[:10].upper()
    pedimentos = [line.split("|")[2] for line in content.decode("latin-1").splitlines()
                  if line.startswith("501|") and len(line.split("|")) > 2]
    stem = os.path.splitext(os.path.basename(path))[0]
    locations = [line.split("|")[1] for line in content.decode("latin-1").splitlines() if line.startswith("2201|")]
    if stem.startswith("E") and locations:
        with open(os.path.join(answers_dir, "R" + os.path.basename(path)[1:]), "w") as r:
            for rfc in locations:
                r.write("2200|" + rfc + "|" + acknowledgment + "\r\n")
        return
    with open(os.path.join(answers_dir, stem + ".err"), "w") as err:
        for number in pedimentos:
            err.write("F" + number[-7:].rjust(7, "0") + acknowledgment + "\r\n")
    with open(os.path.join(answers_dir, stem + ".cla"), "w") as cla:
        cla.write('<?xml version="1.0" encoding="utf-8"?>\r\n<PedimentoValidatorResponse><SinError><string>'
                  + os.path.basename(path) + "</string></SinError></PedimentoValidatorResponse>\r\n")


class Handler(FTPHandler):
    def on_file_received(self, file):
        if os.path.dirname(os.path.realpath(file)) == upload_dir:
            answer(file)


Handler.authorizer = authorizer
Handler.passive_ports = range(args.port + 20000, args.port + 20100)
FTPServer(("127.0.0.1", args.port), Handler).serve_forever()
