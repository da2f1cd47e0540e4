#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3306 in a data folder of its own, unless a server already answers
# there, then creates the SyveLia database and its user and loads the schema file.
set -euo pipefail
cd "$(dirname "$0")/.."
data=${SYVELIA_DB_DIR:-/tmp/syvelia-mariadb}
socket=$data/mariadb.sock

if ! mariadb-admin --host=127.0.0.1 --port=3306 ping >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --no-defaults --user=root --datadir="$data" >"$data/install.log" 2>&1
  fi
  nohup mariadbd --no-defaults --user=root --datadir="$data" --socket="$socket" \
    --bind-address=127.0.0.1 --port=3306 --skip-name-resolve >"$data/mariadb.log" 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin --socket="$socket" ping >/dev/null 2>&1 && break
    sleep 1
  done
fi

# Our own server answers on its socket; one started otherwise, on the system's default socket.
client=(mariadb --user=root)
[ -S "$socket" ] && client+=(--socket="$socket")
"${client[@]}" <<'EOF'
CREATE DATABASE IF NOT EXISTS SyveLia CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'syvelia'@'127.0.0.1' IDENTIFIED BY 'syvelia';
CREATE USER IF NOT EXISTS 'syvelia'@'localhost' IDENTIFIED BY 'syvelia';
GRANT ALL ON SyveLia.* TO 'syvelia'@'127.0.0.1', 'syvelia'@'localhost';
EOF
"${client[@]}" SyveLia <002_SyveLiaDataLayer/sql/SyveLia.sql
echo "MariaDB is ready on 127.0.0.1:3306, database SyveLia"
