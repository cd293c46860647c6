#!/usr/bin/env bash
# Starts the stand-in for the ERP's Oracle database: a throwaway PostgreSQL on 127.0.0.1 port 5433, data under
# /tmp, unless one already answers there; then (re)loads bra_api_pkg.sql into it.
set -e
cd "$(dirname "$0")"
como_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if ! pg_isready -q -h 127.0.0.1 -p 5433; then
    if ! command -v initdb >/dev/null; then
        apt-get update -qq && apt-get install -y -qq postgresql >/dev/null
        PATH=$(echo /usr/lib/postgresql/*/bin):$PATH
    fi
    datos=/tmp/dalrazo-pg-$(id -u)
    if [ ! -f $datos/PG_VERSION ]; then
        mkdir -p $datos && chmod 700 $datos && { [ "$(id -u)" != 0 ] || chown postgres $datos; }
        como_postgres initdb -A trust -U postgres -D $datos >/dev/null
    fi
    como_postgres pg_ctl start -w -s -D $datos -l $datos/log \
        -o "-p 5433 -c listen_addresses=127.0.0.1 -c unix_socket_directories=$datos"
fi
psql -q -h 127.0.0.1 -p 5433 -U postgres -d postgres -v ON_ERROR_STOP=1 -f bra_api_pkg.sql
