#!/usr/bin/env bash
# Starts the SQL Server stand-in: MariaDB in MSSQL mode (strict, as SQL Server refuses bad values), on 127.0.0.1:3307, with its data folder
# outside the checkout. Creates the database dbo from src/schema.sql when it is missing, and returns
# once the server answers. Safe to run twice.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
data=${SOLNOTOR_DB_DIR:-/tmp/solnotor-db}
port=3307
socket=$data/mysqld.sock
ask() { mariadb --protocol=socket --socket="$socket" -uroot "$@"; }

if ! mariadb-admin --protocol=socket --socket="$socket" -uroot ping >/dev/null 2>&1; then
    if [ ! -d "$data/mysql" ]; then
        mkdir -p "$data"
        mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$data" --auth-root-authentication-method=socket >"$data/install.log" 2>&1
    fi
    mariadbd --no-defaults --user="$(id -un)" --datadir="$data" --socket="$socket" --pid-file="$data/mysqld.pid" \
        --bind-address=127.0.0.1 --port=$port --sql-mode=MSSQL,STRICT_TRANS_TABLES --character-set-server=utf8mb4 \
        --collation-server=utf8mb4_unicode_ci --log-error="$data/error.log" >/dev/null 2>&1 &
    for _ in $(seq 1 60); do
        mariadb-admin --protocol=socket --socket="$socket" -uroot ping >/dev/null 2>&1 && break
        sleep 0.5
    done
fi

if [ -z "$(ask -N -e "SHOW DATABASES LIKE 'dbo'")" ]; then
    ask -e "CREATE DATABASE dbo CHARACTER SET utf8mb4; CREATE USER IF NOT EXISTS 'solnotor'@'127.0.0.1' IDENTIFIED BY 'solnotor'; GRANT ALL ON dbo.* TO 'solnotor'@'127.0.0.1';"
    ask --default-character-set=utf8mb4 dbo < "$here/../src/schema.sql"
fi
echo "database stand-in ready on 127.0.0.1:$port"
