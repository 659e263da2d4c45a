#!/usr/bin/env bash
# Starts MariaDB by hand on its own data folder, on 127.0.0.1, and creates the supplytrack database and user.
# sql_mode MSSQL: MariaDB stands in for SQL Server, so it reads [bracketed] names and "quoted" identifiers as SQL Server does;
# lower_case_table_names=1: table names match in any case, as in SQL Server (a data folder made without it is made anew).
# Usage: scripts/start-mariadb.sh [DATA_DIR] [PORT]; stop it with: kill $(cat DATA_DIR/pid)
set -euo pipefail
D=$(readlink -f "${1:-/tmp/supplytrack-mariadb}")
P=${2:-3307}
if [ -S "$D/sock" ] && mariadb --socket="$D/sock" -e 'select 1' >/dev/null 2>&1; then
  echo "MariaDB already running on 127.0.0.1:$P ($D)"; exit 0
fi
if [ -d "$D/mysql" ] && [ ! -f "$D/lower-case-table-names" ]; then
  rm -rf "$D"
fi
if [ ! -d "$D/mysql" ]; then
  mkdir -p "$D"
  mariadb-install-db --user=root --datadir="$D" --lower-case-table-names=1 >"$D/install.log" 2>&1
  touch "$D/lower-case-table-names"
fi
mariadbd --user=root --datadir="$D" --lower-case-table-names=1 --socket="$D/sock" --port="$P" --bind-address=127.0.0.1 --sql-mode=MSSQL,NO_ENGINE_SUBSTITUTION \
  --pid-file="$D/pid" --log-error="$D/error.log" >/dev/null 2>&1 &
for i in $(seq 1 60); do
  mariadb --socket="$D/sock" -e 'select 1' >/dev/null 2>&1 && break
  sleep 1
done
mariadb --socket="$D/sock" <<SQL
CREATE DATABASE IF NOT EXISTS supplytrack;
CREATE USER IF NOT EXISTS 'supplytrack'@'127.0.0.1' IDENTIFIED BY 'supplytrack';
CREATE USER IF NOT EXISTS 'supplytrack'@'localhost' IDENTIFIED BY 'supplytrack';
GRANT ALL ON *.* TO 'supplytrack'@'127.0.0.1';
GRANT ALL ON *.* TO 'supplytrack'@'localhost';
SQL
echo "MariaDB running on 127.0.0.1:$P ($D)"
