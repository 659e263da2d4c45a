#!/usr/bin/env bash
# Starts the SupplyTrack web application (part 013) on 127.0.0.1: builds the solution, starts MariaDB
# (scripts/start-mariadb.sh) and loads 013_SupplyTrack/db/*.sql into the database supplytrack, fills the site's bin/
# from 013's build output, starts the host (scripts/start-host.sh: nginx + Mono's fastcgi-mono-server4) on the site
# folder 013_SupplyTrack/site with the stand-ins of VUCEM, ANAM and the tariff services (stubs/) and a mail server beside it, and prints
# the address and the seeded user.
# Usage: scripts/start.sh [PORT]   (PORT defaults to 8080; MariaDB runs on 127.0.0.1:3307, data in /tmp/supplytrack-mariadb)
# Stop it with: scripts/stop.sh. SUPPLYTRACK_DB_PORT, SUPPLYTRACK_DB_DIR and SUPPLYTRACK_STATE (the folder of the host's and
# the stand-ins' pids and logs) let a second copy run beside the first.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
PORT=${1:-8080}
DB_DIR=${SUPPLYTRACK_DB_DIR:-/tmp/supplytrack-mariadb}
DB_PORT=${SUPPLYTRACK_DB_PORT:-3307}
STATE=${SUPPLYTRACK_STATE:-/tmp/supplytrack}
site="$root/013_SupplyTrack/site"
cd "$root"

echo "== Building SupplyTrack.sln"
dotnet build SupplyTrack.sln -nologo -v:q -clp:ErrorsOnly

echo "== Starting MariaDB and loading the schema, procedures, seed data and the modules' tables"
scripts/start-mariadb.sh "$DB_DIR" "$DB_PORT"
for f in 013_SupplyTrack/db/{schema,procedures,seed}.sql 013_SupplyTrack/db/modules/*.sql; do
  [ -f "$f" ] && mariadb --socket="$DB_DIR/sock" supplytrack <"$f"
done
# the outside services' rows, pointed at the stand-ins started below (VUCEM on PORT+1, ANAM on PORT+2, tariffs on PORT+3, the manuals in this site)
sed -e "s/__VUCEM_PORT__/$((PORT + 1))/g" -e "s/__ANAM_PORT__/$((PORT + 2))/g" -e "s/__TARIFF_PORT__/$((PORT + 3))/g" -e "s/__SITE_PORT__/$PORT/g" -e "s/__FTP_PORT__/$((PORT + 6))/g" -e "s/__SIS_PORT__/$((PORT + 7))/g" -e "s/__NAD_PORT__/$((PORT + 8))/g" -e "s/__RATES_PORT__/$((PORT + 9))/g" -e "s/__TARIFFACCESS_PORT__/$((PORT + 10))/g" 013_SupplyTrack/db/seed-external.sql \
  | mariadb --socket="$DB_DIR/sock" supplytrack

echo "== Filling $site/bin from 013's build output"
mkdir -p "$site/bin"
cp -f 013_SupplyTrack/bin/Debug/*.dll "$site/bin/"
cp -f 013_SupplyTrack/bin/Debug/*.pdb "$site/bin/" 2>/dev/null || true
# satellite assemblies (the pages' English strings: bin/en/SupplyTrack.resources.dll; the logic's Spanish ones: bin/es)
for d in 013_SupplyTrack/bin/Debug/*/; do ls "$d"*.resources.dll >/dev/null 2>&1 && cp -rf "$d" "$site/bin/"; done

echo "== Starting the stand-ins of the outside services on 127.0.0.1 (VUCEM :$((PORT + 1)), ANAM :$((PORT + 2)), tariffs :$((PORT + 3)), mail :$((PORT + 4)), portal :$((PORT + 5)), FTP :$((PORT + 6)), customs broker system :$((PORT + 7)), NAD Global :$((PORT + 8)))"
services=$STATE-services
mkdir -p "$services"
"$root/scripts/stop-services.sh" "$services"
i=1
# the tariff services answer from the fracciones of the seed's parts and lines (stubs/TariffServer/fracciones.json)
for s in VucemServer AnamServer TariffServer; do
  data=(); [ $s = TariffServer ] && data=(--data stubs/TariffServer/fracciones.json)
  nohup mono "stubs/$s/bin/Debug/$s.exe" --port $((PORT + i)) "${data[@]}" >"$services/$s.log" 2>&1 &
  echo $! >"$services/$s.pid"
  i=$((i + 1))
done
# the mail server the notifications go to (SMTPServer/MailPort): Debian's aiosmtpd, keeping each message in a Maildir
nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:$((PORT + 4)) -c aiosmtpd.handlers.Mailbox "$services/mail" >"$services/aiosmtpd.log" 2>&1 &
echo $! >"$services/aiosmtpd.pid"
# the portal's pieces at BRIMELORSite (the notification center's inbox, its sign-in, style sheet and avatars): stubs/NotificationCenter
nohup mono stubs/NotificationCenter/bin/Debug/NotificationCenter.exe --port $((PORT + 5)) --site "http://127.0.0.1:$PORT" --store "$services/inbox" \
  >"$services/NotificationCenter.log" 2>&1 &
echo $! >"$services/NotificationCenter.pid"
# the SAAI M3 prevalidator's FTP and the customs brokers' FTP folders (the company settings' FTPValidatorURL_*, Pag_ConfigFTPSAAIM3,
# Pag_CustomBrokerConfigFTP, Pag_PartsFeedConfigFTP rows): stubs/SaaiValidator on Debian's python3-pyftpdlib, on the sixth port
nohup /usr/bin/python3 stubs/SaaiValidator/saai_validator.py --port $((PORT + 6)) --root "$services/ftp" \
  --user validador:valida2026:envios,respuestas --user aafronteriza:aaf2026:saaim3,x30,respuestas,expediente --user edicomex:edi2026:tarifa --user partsfeed:pf2026:feed \
  --validator validador:envios:respuestas >"$services/saai_validator.log" 2>&1 &
echo $! >"$services/saai_validator.pid"
# the customs broker's system (SIS) the pedimento page sends pedimentos and remittances to (WebServiceExternal SISWebService,
# SISWebServiceRemesa): stubs/CustomsBrokerSystem on the seventh port, each request kept in $services/sis
nohup /usr/bin/python3 stubs/CustomsBrokerSystem/customs_broker_system.py --port $((PORT + 7)) --store "$services/sis" \
  >"$services/customs_broker_system.log" 2>&1 &
echo $! >"$services/customs_broker_system.pid"
# the NAD Global (GaldaRio) integration service the import-export files are sent to (AppSettings WSTransferGaldaRioFile,
# its WebServiceExternal row): stubs/NADGlobal on the eighth port, each file kept in $services/nad under its transaction id
nohup /usr/bin/python3 stubs/NADGlobal/nad_global.py --port $((PORT + 8)) --store "$services/nad" \
  >"$services/nad_global.log" 2>&1 &
echo $! >"$services/nad_global.pid"
# the exchange rates REST API of the tasks TaskConsultaTipoCambio and UpdateCurrencyFactorMISAVO (DB settings MisavoAPI*):
# stubs/RatesServer on the ninth port, answering the series of stubs/RatesServer/rates.json
nohup /usr/bin/python3 stubs/RatesServer/rates_server.py --port $((PORT + 9)) --data stubs/RatesServer/rates.json --token supplytrack-rates \
  >"$services/rates_server.log" 2>&1 &
echo $! >"$services/rates_server.pid"
# tariff@ccess's service of the task TaskActualizarFracciones and EDICOMEX's tariff file of TaskConsultaFraccionesEDICOMEX (put in
# the FTP's folder edicomex/tarifa): stubs/Tariffaccess on the tenth port, from stubs/Tariffaccess/tarifa.json
nohup /usr/bin/python3 stubs/Tariffaccess/tariffaccess.py --port $((PORT + 10)) --data stubs/Tariffaccess/tarifa.json --user tariffaccess:ta2026 \
  --zip "$services/ftp/edicomex/tarifa/TIGIE.zip" --text TIGIE.txt >"$services/tariffaccess.log" 2>&1 &
echo $! >"$services/tariffaccess.pid"

# The site's own address (the tick's URL, the portal's sign-in redirect, HandlerImage's SiteURL), those of the stand-ins and the
# database the user notifications are logged in (BrimelorConnectionString), for this port, over Web.config's values.
cat >"$site/start.config" <<XML
<?xml version="1.0" encoding="utf-8"?>
<!-- Written by scripts/start.sh for port $PORT. -->
<appSettings>
  <add key="DirSitio" value="http://127.0.0.1:$PORT" />
  <add key="BRIMELORSite" value="http://127.0.0.1:$((PORT + 5))" />
  <add key="SupplyTrack_VU_ListarPedimentos_ListarPedimentosService" value="http://127.0.0.1:$((PORT + 1))/VUCEM/ListarPedimentosService" />
  <add key="SupplyTrack_VU_ConsultarPedimentoCompleto_ConsultarPedimentoCompletoService" value="http://127.0.0.1:$((PORT + 1))/VUCEM/ConsultarPedimentoCompletoService" />
  <add key="SupplyTrack_VU_ConsultarPartida_ConsultarPartidaService" value="http://127.0.0.1:$((PORT + 1))/VUCEM/ConsultarPartidaService" />
  <add key="HTSWebService" value="http://127.0.0.1:$((PORT + 3))/HTSWebService" />
  <add key="TarifaWebService" value="http://127.0.0.1:$((PORT + 3))/TarifaObrilio/Tarifa.asmx" />
  <add key="MailPort" value="$((PORT + 4))" />
  <add key="WSNotificationsEngineURL" value="http://127.0.0.1:$((PORT + 5))/NotificationsEngine/Notifications.asmx" />
  <add key="SiteURL" value="http://127.0.0.1:$PORT" />
  <add key="Tarifa" value="http://127.0.0.1:$((PORT + 3))" />
  <add key="swFraccionesSoap" value="http://127.0.0.1:$((PORT + 3))/swFracciones.asmx" />
  <add key="BrimelorConnectionString" value="${SUPPLYTRACK_DB:-Server=127.0.0.1;Port=$DB_PORT;Database=supplytrack;User Id=supplytrack;Password=supplytrack;}" />
</appSettings>
XML

echo "== Starting the host"
export SUPPLYTRACK_DB="${SUPPLYTRACK_DB:-Server=127.0.0.1;Port=$DB_PORT;Database=supplytrack;User Id=supplytrack;Password=supplytrack;}"
scripts/start-host.sh "$site" "$PORT" "$STATE-host"

hash=C063C70BEB61708E9C54129EC4ED0762BDCA34B9
cat <<TXT

SupplyTrack is running: http://127.0.0.1:$PORT/WEB/Public/SignIn.aspx
  company:  ST001 / SupplyTrack Demo, S.A. de C.V.
  login:    admin
  password: $hash
            (the sign-in page takes the user's password hash, as the portal hands it over)
  or sign in at once: http://127.0.0.1:$PORT/WEB/Public/SignIn.aspx?company=1&login=admin&hash=$hash&auto=true
Stop it with: scripts/stop.sh
TXT
