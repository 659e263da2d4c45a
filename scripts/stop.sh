#!/usr/bin/env bash
# Stops what scripts/start.sh started: the host (scripts/stop-host.sh), the stand-ins of the outside services
# (scripts/stop-services.sh) and MariaDB, each by its pid.
# Usage: scripts/stop.sh   (with the SUPPLYTRACK_DB_DIR and SUPPLYTRACK_STATE that scripts/start.sh was given)
root=$(cd "$(dirname "$0")/.." && pwd)
DB_DIR=${SUPPLYTRACK_DB_DIR:-/tmp/supplytrack-mariadb}
STATE=${SUPPLYTRACK_STATE:-/tmp/supplytrack}
"$root/scripts/stop-host.sh" "$STATE-host"
"$root/scripts/stop-services.sh" "$STATE-services"
if [ -f "$DB_DIR/pid" ]; then
  pid=$(cat "$DB_DIR/pid")
  # only the MariaDB server of this data folder (a stale pid may belong to another process now)
  if grep -qF "$DB_DIR" "/proc/$pid/cmdline" 2>/dev/null; then
    kill "$pid"
    for i in $(seq 1 100); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
  fi
fi
echo "MariaDB stopped ($DB_DIR)"
