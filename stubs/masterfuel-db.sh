#!/usr/bin/env bash
# Stand-in for the forecourt site's MySQL server: a throwaway MariaDB on 127.0.0.1, its data in a
# temporary folder, loaded with src/masterfuel.sql and a user for the connector's requests.
# Settings: MASTERFUEL_DB_PORT (3306), MASTERFUEL_DB_USER and MASTERFUEL_DB_PASSWORD (both masterfuel).
# Does nothing when its own server is already up.
set -e
port=${MASTERFUEL_DB_PORT:-3306}
user=${MASTERFUEL_DB_USER:-masterfuel}
password=${MASTERFUEL_DB_PASSWORD:-masterfuel}
dir=${TMPDIR:-/tmp}/masterfuel-db-$port
sock=$dir/mysqld.sock
if mariadb-admin --socket="$sock" ping >/dev/null 2>&1; then exit 0; fi
if ! command -v mariadbd >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
rm -rf "$dir"
mkdir -p "$dir"
mariadb-install-db --user=root --datadir="$dir/data" >"$dir/install.log"
setsid mariadbd --user=root --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mariadbd.pid" \
  --bind-address=127.0.0.1 --port="$port" --skip-name-resolve --log-error="$dir/error.log" \
  </dev/null >/dev/null 2>&1 &
for _ in $(seq 60); do
  mariadb-admin --socket="$sock" ping >/dev/null 2>&1 && break
  sleep 1
done
mariadb --socket="$sock" <"$(dirname "$0")/../src/masterfuel.sql"
mariadb --socket="$sock" -e "CREATE USER '$user'@'%' IDENTIFIED BY '$password'; GRANT ALL ON masterfuel.* TO '$user'@'%';"
echo "masterfuel database up on 127.0.0.1:$port (user $user)"
