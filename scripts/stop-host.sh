#!/usr/bin/env bash
# Stops the host that scripts/start-host.sh started with this STATE_DIR: its nginx and its fastcgi-mono-server4, by pid.
# Usage: scripts/stop-host.sh [STATE_DIR]   (defaults to /tmp/supplytrack-host)
S=$(readlink -f "${1:-/tmp/supplytrack-host}")
for f in nginx fastcgi; do
  [ -f "$S/$f.pid" ] || continue
  pid=$(cat "$S/$f.pid")
  # only a process that names this STATE_DIR on its command line (a stale pid may belong to another process now)
  grep -qF "$S/" "/proc/$pid/cmdline" 2>/dev/null && kill "$pid" 2>/dev/null && for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  grep -qF "$S/" "/proc/$pid/cmdline" 2>/dev/null && kill -9 "$pid" 2>/dev/null
  rm -f "$S/$f.pid"
done
rm -f "$S/fcgi.sock"
echo "Host stopped ($S)"
