#!/usr/bin/env bash
# Shared by the test and start commands: installs what is missing, starts MariaDB (own data folder
# .db/, 127.0.0.1:3306) unless it already answers, (re)starts the claims gateway stand-in
# (stubs/Gateway, 127.0.0.1:5080), then creates the database, its login, the schema and the one login row.
# Running it twice does no harm.
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)

mkdir -p .db
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v mariadbd >/dev/null || missing+=(mariadb-server)
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}"
fi

sql=(mariadb -uroot)
if ! mariadb-admin -h127.0.0.1 -P3306 --connect-timeout=2 ping >/dev/null 2>&1; then
    [ -d .db/data/mysql ] || mariadb-install-db --datadir="$top/.db/data" --user=root --auth-root-authentication-method=socket >.db/install.log
    setsid mariadbd --no-defaults --datadir="$top/.db/data" --socket="$top/.db/mysqld.sock" --pid-file="$top/.db/mysqld.pid" \
        --bind-address=127.0.0.1 --port=3306 --user=root --log-error="$top/.db/error.log" </dev/null >/dev/null 2>&1 &
    for _ in $(seq 60); do mariadb-admin --socket="$top/.db/mysqld.sock" ping >/dev/null 2>&1 && break; sleep 1; done
fi
[ -S "$top/.db/mysqld.sock" ] && sql=(mariadb -uroot --socket="$top/.db/mysqld.sock")

"${sql[@]}" <<'SQL'
CREATE DATABASE IF NOT EXISTS medicare;
CREATE USER IF NOT EXISTS 'medicare'@'%' IDENTIFIED BY 'medicare';
CREATE USER IF NOT EXISTS 'medicare'@'localhost' IDENTIFIED BY 'medicare';
GRANT ALL ON medicare.* TO 'medicare'@'%';
GRANT ALL ON medicare.* TO 'medicare'@'localhost';
SQL
"${sql[@]}" medicare < src/schema.sql
# The login row: the stand-in's address and the token, ML and PH logins it accepts (stubs/Gateway/gateway.json).
"${sql[@]}" medicare -e "REPLACE INTO LoginInfo VALUES (1, 'http://127.0.0.1:5080/', 'bearer', '', 'mluser', 'mlpass', 'phuser', 'phpass', 'tokenuser', 'tokenpass');"

# The stand-in starts anew (its claims are kept in memory) each time.
[ -f .db/gateway.pid ] && kill "$(cat .db/gateway.pid)" 2>/dev/null && sleep 1
dotnet build stubs/Gateway -c Release -v q -nologo >/dev/null
setsid dotnet stubs/Gateway/bin/Release/net10.0/Gateway.dll --urls http://127.0.0.1:5080 </dev/null >.db/gateway.log 2>&1 &
echo $! >.db/gateway.pid
for _ in $(seq 60); do curl -s -o /dev/null http://127.0.0.1:5080/ && break; sleep 1; done
