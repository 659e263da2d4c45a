#!/usr/bin/env bash
# Stops the stand-ins of the outside services (VUCEM, ANAM, tariffs) and the mail server that scripts/start.sh started, by pid.
# Usage: scripts/stop-services.sh [FOLDER]   (the folder of their pids, default /tmp/supplytrack-services)
services=${1:-/tmp/supplytrack-services}
for s in VucemServer AnamServer TariffServer aiosmtpd NotificationCenter saai_validator customs_broker_system nad_global rates_server tariffaccess; do
  [ -f "$services/$s.pid" ] || continue
  pid=$(cat "$services/$s.pid")
  # only the stand-in itself (a stale pid may belong to another process now)
  grep -qF "$s" "/proc/$pid/cmdline" 2>/dev/null && kill "$pid" 2>/dev/null
  rm -f "$services/$s.pid"
done
