#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, PostgreSQL from Debian), starts PostgreSQL and makes sure the database
# named by $1 holds db/schema.sql and db/data.sql. With $2 = fresh the database is made anew; else it is made anew
# only when it is missing or db/ has changed since it was loaded.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
db=${1:-daldenia}
need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v pg_ctlcluster >/dev/null || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
service postgresql start >/dev/null
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
pg() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -d postgres "$@"; }
pg -tAc "select 1 from pg_roles where rolname = 'daldenia'" | grep -q 1 ||
    pg -c "create role daldenia login createdb password 'daldenia'"
sum=$( (cat "$root"/db/schema.sql "$root"/db/data.sql 2>/dev/null || true) | md5sum | cut -c1-32)
have=$(pg -tAc "select shobj_description(oid, 'pg_database') from pg_database where datname = '$db'")
if [ "${2:-}" = fresh ] || [ "$have" != "$sum" ]; then
    pg -c "drop database if exists $db with (force)" -c "create database $db owner daldenia encoding 'UTF8' template template0"
    for f in schema data; do
        if [ -f "$root/db/$f.sql" ]; then
            PGPASSWORD=daldenia psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U daldenia -d "$db" -f "$root/db/$f.sql" >/dev/null
        fi
    done
    pg -c "comment on database $db is '$sum'"
fi
