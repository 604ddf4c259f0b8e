#!/bin/bash
# Starts MariaDB on 127.0.0.1:3306 with its own data folder (QUARIVIA_DB_DIR, default /tmp/quarivia-mysql),
# creates database and user quarivia/quarivia and loads db/schema.sql afresh (tables and seed rows).
# A server already up keeps its data (tests may be using it) unless called as: db/start.sh reload
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${QUARIVIA_DB_DIR:-/tmp/quarivia-mysql}
cnf=$dir/my.cnf
mkdir -p "$dir"
cat > "$cnf" <<CNF
[mysqld]
datadir=$dir/data
socket=$dir/mysqld.sock
pid-file=$dir/mysqld.pid
log-error=$dir/error.log
bind-address=127.0.0.1
port=3306
user=root
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
[client]
socket=$dir/mysqld.sock
user=root
CNF
up() { mariadb-admin --defaults-file="$cnf" ping >/dev/null 2>&1; }
if up && [ "$1" != reload ] && mariadb --defaults-file="$cnf" -e "use quarivia" 2>/dev/null; then
  echo "MariaDB already up on 127.0.0.1:3306 with database quarivia"
  exit 0
fi
if ! up; then
  if (exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null; then
    echo "port 3306 is taken by another MariaDB; stopping the system service" >&2
    service mariadb stop || true
  fi
  [ -d "$dir/data/mysql" ] || mariadb-install-db --defaults-file="$cnf" --auth-root-authentication-method=socket --skip-test-db >/dev/null
  setsid mariadbd --defaults-file="$cnf" </dev/null >/dev/null 2>&1 &
  for i in $(seq 60); do up && break; sleep 1; done
  up || { tail -20 "$dir/error.log" >&2; exit 1; }
fi
mariadb --defaults-file="$cnf" <<SQL
DROP DATABASE IF EXISTS quarivia;
CREATE DATABASE quarivia CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'quarivia'@'%' IDENTIFIED BY 'quarivia';
CREATE USER IF NOT EXISTS 'quarivia'@'localhost' IDENTIFIED BY 'quarivia';
GRANT ALL ON quarivia.* TO 'quarivia'@'%';
GRANT ALL ON quarivia.* TO 'quarivia'@'localhost';
SQL
mariadb --defaults-file="$cnf" quarivia < "$here/schema.sql"
echo "MariaDB up on 127.0.0.1:3306, database quarivia loaded"
