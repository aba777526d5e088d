#!/bin/bash
# ./busmap.sh start: builds, starts MariaDB and the site at http://127.0.0.1:8080/DefaultU.aspx until Ctrl-C.
# ./busmap.sh test:  the same, then runs the tests and stops what it started.
set -e
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v mariadbd >/dev/null || need="$need mariadb-server"
command -v nginx >/dev/null || need="$need nginx-light"
command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
if [ -n "$need" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build src -v q -nologo
mkdir -p .run
[ -d .run/db ] || mariadb-install-db --datadir="$PWD/.run/db" --user=root --auth-root-authentication-method=normal >/dev/null
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
mariadbd --datadir="$PWD/.run/db" --user=root --bind-address=127.0.0.1 --port=3316 --socket="$PWD/.run/db.sock" \
    --log-error="$PWD/.run/db.log" --pid-file="$PWD/.run/db.pid" &
db="mariadb --socket=$PWD/.run/db.sock"
until $db -e "SELECT 1" >/dev/null 2>&1; do sleep 1; done
$db -e "CREATE DATABASE IF NOT EXISTS BUS_demo"
$db BUS_demo < src/App_Data/BUS_demo.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9081 >.run/site.log 2>&1 &
nginx -p "$PWD" -c conf/nginx.conf &
until curl -s -o /dev/null http://127.0.0.1:8080/LoginUI.aspx; do sleep 1; done
if [ "$1" = test ]; then
    dotnet test tests -nologo
else
    echo "BusMap: http://127.0.0.1:8080/DefaultU.aspx (Ctrl-C stops it)"
    wait
fi
