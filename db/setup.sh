#!/usr/bin/env bash
# Installs PostgreSQL where it is missing, starts it, and makes a fresh database for the tests and
# the example: the role and database named by PGUSER, PGPASSWORD and PGDATABASE (default clinic,
# clinic, clinic) on PGHOST (default localhost), loaded with db/schema.sql. Runs as root.
set -euo pipefail
export PGHOST="${PGHOST:-localhost}" PGUSER="${PGUSER:-clinic}" PGPASSWORD="${PGPASSWORD:-clinic}" PGDATABASE="${PGDATABASE:-clinic}"
here=$(cd "$(dirname "$0")" && pwd)

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
[ -d "/etc/postgresql/$version/main" ] || pg_createcluster "$version" main >/dev/null
pg_ctlcluster "$version" main status >/dev/null 2>&1 || pg_ctlcluster "$version" main start

runuser -u postgres -- psql -h /var/run/postgresql -U postgres -d postgres -q -X -v ON_ERROR_STOP=1 -v user="$PGUSER" -v pass="$PGPASSWORD" -v db="$PGDATABASE" <<'SQL'
SELECT format('CREATE ROLE %I', :'user') WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'user') \gexec
ALTER ROLE :"user" LOGIN PASSWORD :'pass';
DROP DATABASE IF EXISTS :"db" WITH (FORCE);
CREATE DATABASE :"db" OWNER :"user";
SQL
psql -q -X -v ON_ERROR_STOP=1 -f "$here/schema.sql"
echo "database $PGDATABASE ready on $PGHOST for $PGUSER"
