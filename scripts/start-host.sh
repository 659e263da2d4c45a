#!/usr/bin/env bash
# Serves an ASP.NET site folder as DESIGN.md says: Mono's fastcgi-mono-server4 (on a unix socket) behind its own
# nginx on 127.0.0.1:PORT (Debian's nginx-light: own config, pid, logs and temp folders under STATE_DIR, no service).
# Usage: scripts/start-host.sh SITE_DIR PORT [STATE_DIR]   (STATE_DIR defaults to /tmp/supplytrack-host)
# Stop it with: scripts/stop-host.sh [STATE_DIR]. Running it again restarts the host on the given site.
# The environment (e.g. SUPPLYTRACK_DB) passes on to the site.
set -euo pipefail
[ $# -ge 2 ] || { echo "usage: $0 SITE_DIR PORT [STATE_DIR]" >&2; exit 2; }
SITE=$(readlink -f "$1")
PORT=$2
S=$(readlink -f "${3:-/tmp/supplytrack-host}")
[ -d "$SITE" ] || { echo "no site folder $SITE" >&2; exit 1; }
"$(dirname "$0")/stop-host.sh" "$S" >/dev/null 2>&1 || true
trap '[ $? -eq 0 ] || "$(dirname "$0")/stop-host.sh" "$S" >/dev/null 2>&1' EXIT  # a failed start leaves nothing running
mkdir -p "$S/tmp"
# the folders the site writes to: Web.config's ReportPath, FTPImports and StrLogFile, the SAAI M3, payment and movement
# notice uploads (Server.MapPath("../SAAIM3/"), as the pages write it) and the Excel files the load pages (conversion
# factors, customs codes, release details, units) save for their SSIS packages, and the PDFs and workbooks the documents
# and reports write before sending them (Server.MapPath("../Reportes/Temp/"))
mkdir -p /tmp/supplytrack-site/temp /tmp/supplytrack-site/imports /tmp/supplytrack-site/log "$SITE/SAAIM3" "$SITE/Reportes/Temp"
mkdir -p "$SITE"/SSIS/{TempLoadConversionFactor,TempLoadConversionFactorBySupplier,TempLoadCustomsCodes,TempLoadReleaseDetails,TempMeasurementUnits}/Excel_Files
rm -f "$S/fcgi.sock"

# The Windows time-zone name the code asks for (TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"),
# Pag_DODA), beside the system's zones: Mono reads the zones of TZDIR
tz="$S/zoneinfo"
rm -rf "$tz" && mkdir -p "$tz"
ln -s /usr/share/zoneinfo/* "$tz/"
ln -s /usr/share/zoneinfo/America/Mexico_City "$tz/Central Standard Time (Mexico)"
export TZDIR="$tz"

# Mono's ASP.NET host (it compiles the pages on their first request)
setsid fastcgi-mono-server4 /applications=/:"$SITE" /socket=unix:"$S/fcgi.sock" \
  /logfile="$S/fastcgi.log" /loglevels=Standard </dev/null >"$S/fastcgi.out" 2>&1 &
echo $! >"$S/fastcgi.pid"

# workers run as the caller, so that they reach the socket under STATE_DIR
cat >"$S/nginx.conf" <<EOF
user $(id -un);
worker_processes 1;
pid $S/nginx.pid;
error_log $S/error.log;
events { worker_connections 256; }
http {
  access_log $S/access.log;
  client_max_body_size 50m;
  charset utf-8;  # Mono names no charset; ASP.NET writes UTF-8 (responseEncoding)
  client_body_temp_path $S/tmp/body;
  fastcgi_temp_path $S/tmp/fastcgi;
  proxy_temp_path $S/tmp/proxy;
  uwsgi_temp_path $S/tmp/uwsgi;
  scgi_temp_path $S/tmp/scgi;
  # Mono's fastcgi server now and then drops its answer to a request: when a page ends with a ThreadAbortException that
  # ASP.NET has reset already (Response.Redirect/End, an error page), its host's ResetAbort throws and the connection
  # goes down, at times before the answer's headers went out (nginx: "upstream sent unexpected FastCGI record: 3"),
  # which would reach the user as a 502. The same server stands twice, so that nginx asks it once more (GET and HEAD
  # only: a POST is never sent twice).
  upstream mono {
    server unix:$S/fcgi.sock max_fails=0;
    server unix:$S/fcgi.sock max_fails=0;
  }
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      fastcgi_pass mono;
      fastcgi_next_upstream error timeout invalid_header;
      fastcgi_read_timeout 600s;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param SCRIPT_NAME \$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_param QUERY_STRING \$query_string;
      fastcgi_param REQUEST_METHOD \$request_method;
      fastcgi_param CONTENT_TYPE \$content_type;
      fastcgi_param CONTENT_LENGTH \$content_length;
      fastcgi_param REQUEST_URI \$request_uri;
      fastcgi_param DOCUMENT_URI \$document_uri;
      fastcgi_param DOCUMENT_ROOT \$document_root;
      fastcgi_param SERVER_PROTOCOL \$server_protocol;
      fastcgi_param GATEWAY_INTERFACE CGI/1.1;
      fastcgi_param SERVER_SOFTWARE nginx;
      fastcgi_param REMOTE_ADDR \$remote_addr;
      fastcgi_param REMOTE_PORT \$remote_port;
      fastcgi_param SERVER_ADDR \$server_addr;
      fastcgi_param SERVER_PORT \$server_port;
      fastcgi_param SERVER_NAME \$server_name;
      fastcgi_param HTTP_HOST \$http_host;
    }
  }
}
EOF
nginx -c "$S/nginx.conf" -p "$S/" -e "$S/error.log"

# the first answer compiles the site: allow it time (bash's /dev/tcp: no curl needed)
status() {
  exec 3<>"/dev/tcp/127.0.0.1/$PORT" || return 0
  printf 'GET / HTTP/1.0\r\nHost: 127.0.0.1:%s\r\n\r\n' "$PORT" >&3
  read -r -t 300 _ code _ <&3 || true
  exec 3<&-
}
for i in $(seq 1 180); do
  code=000; status 2>/dev/null
  case "$code" in 000|502|503|504) sleep 1 ;; *) break ;; esac
done
case "$code" in
  000|502|503|504) echo "host did not answer on 127.0.0.1:$PORT (see $S/*.log)" >&2; tail -5 "$S/fastcgi.out" "$S/error.log" >&2; exit 1 ;;
esac
echo "Host running at http://127.0.0.1:$PORT/ ($SITE, first answer HTTP $code); stop it with: $(dirname "$0")/stop-host.sh $S"
