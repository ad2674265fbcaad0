#!/bin/sh
# 測試用的拋棄式 PostgreSQL：127.0.0.1:55432，資料庫 stock，載入 db/schema.sql 與範例資料列 $SAMPLE_SQL（預設 data/sample.sql，若有）。
# 用法：db/start-test-db.sh（啟動；已在執行則不動作）、db/start-test-db.sh stop（停止並刪除叢集）。
set -e
cd "$(dirname "$0")/.."
PGDIR=${STOCK_PGDIR:-/tmp/stockChartUser-pg}
PGBIN=${PGBIN:-$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1)}
PORT=55432
# root 以 postgres 身分執行伺服器程式，一般使用者以自己身分執行
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if [ "$1" = stop ]; then
    if [ -f "$PGDIR/data/PG_VERSION" ]; then
        as_pg "$PGBIN/pg_ctl" -D "$PGDIR/data" stop -m fast >/dev/null 2>&1 || true
    fi
    rm -rf "$PGDIR"
    exit 0
fi

if [ -f "$PGDIR/data/PG_VERSION" ] && as_pg "$PGBIN/pg_ctl" -D "$PGDIR/data" status >/dev/null 2>&1; then
    exit 0
fi
rm -rf "$PGDIR"
mkdir -p "$PGDIR"
[ "$(id -u)" = 0 ] && chown postgres "$PGDIR"
as_pg "$PGBIN/initdb" -D "$PGDIR/data" -U postgres -A trust -E UTF8 --locale=C >"$PGDIR/initdb.log" 2>&1
as_pg "$PGBIN/pg_ctl" -D "$PGDIR/data" -l "$PGDIR/server.log" -w \
    -o "-p $PORT -c listen_addresses=127.0.0.1 -k $PGDIR" start >/dev/null
as_pg "$PGBIN/createdb" -h 127.0.0.1 -p $PORT -U postgres stock
psql -q -X -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PORT -U postgres -d stock -f db/schema.sql >/dev/null
SAMPLE=${SAMPLE_SQL:-data/sample.sql}
if [ -f "$SAMPLE" ]; then
    psql -q -X -v ON_ERROR_STOP=1 -h 127.0.0.1 -p $PORT -U postgres -d stock -f "$SAMPLE" >/dev/null
fi
