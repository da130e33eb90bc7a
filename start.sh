#!/usr/bin/env bash
# Installs what the project needs from Debian's packages (Mono, Xvfb, MariaDB), starts MariaDB,
# creates the database and its login, loads Database/InventoryManagement.sql, then builds and
# starts the stand-ins in the background and waits until they answer.
# Settings (ports, database login) are in stubs/settings.env.
set -euo pipefail
cd "$(dirname "$0")"
set -a
. stubs/settings.env
set +a

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

mariadb-admin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mariadb <<SQL
DROP DATABASE IF EXISTS \`$MARIADB_DATABASE\`;
CREATE DATABASE \`$MARIADB_DATABASE\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS '$MARIADB_USER'@'localhost' IDENTIFIED BY '$MARIADB_PASSWORD';
CREATE USER IF NOT EXISTS '$MARIADB_USER'@'127.0.0.1' IDENTIFIED BY '$MARIADB_PASSWORD';
GRANT ALL ON \`$MARIADB_DATABASE\`.* TO '$MARIADB_USER'@'localhost';
GRANT ALL ON \`$MARIADB_DATABASE\`.* TO '$MARIADB_USER'@'127.0.0.1';
SQL
mariadb "$MARIADB_DATABASE" < Database/InventoryManagement.sql

mkdir -p .run
for standin in SqlServer HeldSaleApi; do
    pkill -f "stubs/$standin/bin/.*/$standin.dll" || true
    dotnet build "stubs/$standin" -c Release -o "stubs/$standin/bin/out" -v q -nologo >/dev/null
    nohup dotnet "stubs/$standin/bin/out/$standin.dll" > ".run/$standin.log" 2>&1 &
done

for port in "$SQLSERVER_PORT" "$HELDSALE_API_PORT"; do
    for i in $(seq 1 60); do
        (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
        sleep 1
    done
done
echo "stand-ins started (logs in .run/)"
