#!/usr/bin/env bash
# RenroNo exam portal: ./portal.sh start [--sample]  |  ./portal.sh test
# Installs what is missing, builds, starts MariaDB, the gateway stand-in and the site
# (nginx on 127.0.0.1:8080 -> fastcgi-mono-server4 on 127.0.0.1:9000).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
MODE="${1:-start}"
SAMPLE=no; [ "$MODE" = test ] || [ "${2:-}" = --sample ] && SAMPLE=yes

install() {
  local need=()
  command -v mono >/dev/null || need+=(mono-complete)
  command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
  command -v nginx >/dev/null || [ -x /usr/sbin/nginx ] || need+=(nginx-light)
  [ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
  [ -e /usr/lib/libgdiplus.so ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
}

stop() {
  for p in "$RUN"/*.pid; do [ -e "$p" ] && kill "$(cat "$p")" 2>/dev/null || true; done
  [ -e "$RUN/nginx.conf" ] && /usr/sbin/nginx -c "$RUN/nginx.conf" -p "$RUN" -s quit 2>/dev/null || true
  [ -e "$RUN/mariadb.started" ] && rm "$RUN/mariadb.started" && service mariadb stop >/dev/null || true
}

database() {
  service mariadb status >/dev/null 2>&1 || { service mariadb start >/dev/null; touch "$RUN/mariadb.started"; }
  if [ "$MODE" = test ]; then mariadb -e "DROP DATABASE IF EXISTS renrono"; fi
  mariadb -e "CREATE DATABASE IF NOT EXISTS renrono CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'renrono'@'localhost' IDENTIFIED BY 'renrono';
    CREATE USER IF NOT EXISTS 'renrono'@'127.0.0.1' IDENTIFIED BY 'renrono';
    GRANT ALL ON renrono.* TO 'renrono'@'localhost'; GRANT ALL ON renrono.* TO 'renrono'@'127.0.0.1';"
  mariadb renrono < "$ROOT/db/RenroNo.sql"
  if [ "$SAMPLE" = yes ]; then for f in "$ROOT"/tests/data/*.sql; do mariadb renrono < "$f"; done; fi
}

site() {
  mkdir -p "$RUN"
  cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $RUN/body; proxy_temp_path $RUN/proxy; fastcgi_temp_path $RUN/fastcgi;
  uwsgi_temp_path $RUN/uwsgi; scgi_temp_path $RUN/scgi;
  server {
    listen 127.0.0.1:8080;
    root $ROOT/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
  (cd "$ROOT/src" && exec fastcgi-mono-server4 --applications=/:"$ROOT/src" --socket=tcp:127.0.0.1:9000 \
     > "$RUN/mono.log" 2>&1) & echo $! > "$RUN/mono.pid"
  /usr/sbin/nginx -c "$RUN/nginx.conf" -p "$RUN"
  for i in $(seq 1 120); do
    curl -s -m 5 -o /dev/null "http://127.0.0.1:8080/TEST.aspx" && return 0; sleep 1
  done
  echo "site did not start; see $RUN/mono.log" >&2; return 1
}

gateway() {
  dotnet build -v q -nologo "$ROOT/stubs/Gateway" >/dev/null
  (exec dotnet "$ROOT/stubs/Gateway/bin/Debug/net10.0/Gateway.dll" http://127.0.0.1:8080/ > "$RUN/gateway.log" 2>&1) &
  echo $! > "$RUN/gateway.pid"
  for i in $(seq 1 30); do curl -s -m 5 -o /dev/null http://127.0.0.1:8081/ && return 0; sleep 1; done
}

install
mkdir -p "$RUN"; stop
trap stop EXIT
dotnet build -v q -nologo "$ROOT/src/RenroNo.csproj"
database
gateway
site
if [ "$MODE" = test ]; then
  set +e
  dotnet test "$ROOT/tests/RenroNo.Tests" 2>&1 | tee "$RUN/test.log"
  rc=${PIPESTATUS[0]}
  passed=$(grep -oE '(Passed|succeeded):? +[0-9]+' "$RUN/test.log" | tail -1 | grep -oE '[0-9]+$')
  failed=$(grep -oE '(Failed|failed):? +[0-9]+' "$RUN/test.log" | tail -1 | grep -oE '[0-9]+$')
  echo "${passed:-0} passed, ${failed:-0} failed"
  exit $rc
fi
echo "RenroNo portal on http://127.0.0.1:8080/ (Ctrl-C stops it)"
wait
