#!/bin/bash
# Creates the database (anew) and loads every schema file of db/ in name order.
# Starts the local PostgreSQL server where none answers on 127.0.0.1:5432.
# Usage: bash db/setup.sh [database]   (role and password: galnelin / galnelin)
set -e
cd "$(dirname "$0")"
DB=${1:-galnelin}
if ! pg_isready -h 127.0.0.1 -p 5432 -q; then
  pg_ctlcluster "$(ls /etc/postgresql | sort -V | tail -1)" main start || service postgresql start
  for i in $(seq 30); do pg_isready -h 127.0.0.1 -p 5432 -q && break; sleep 1; done
fi
if [ "$(id -u)" = 0 ]; then PSQL=(su postgres -c); else PSQL=(bash -c); fi
admin() { echo "$1" | "${PSQL[@]}" "psql -X -q -v ON_ERROR_STOP=1 -d postgres"; }
admin "DO \$\$BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'galnelin') THEN CREATE ROLE galnelin LOGIN SUPERUSER PASSWORD 'galnelin'; END IF; END\$\$;"
admin "DROP DATABASE IF EXISTS $DB WITH (FORCE);"
admin "CREATE DATABASE $DB OWNER galnelin;"
admin "ALTER DATABASE $DB SET datestyle = 'ISO, DMY';"
for f in $(ls [0-9]*.sql | sort); do
  PGPASSWORD=galnelin psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U galnelin -d "$DB" -f "$f" > /dev/null
done
echo "database $DB ready"
