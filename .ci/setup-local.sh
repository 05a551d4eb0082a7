#!/usr/bin/env bash
# Points the code at this machine: registers the MariaDB ODBC driver under the name that
# CommonLib.Utility asks for, starts MariaDB on 127.0.0.1:3306 and creates the test database
# and user (dbadmin_test, dbadmin/dbadmin) that the tests and the README's example use.
set -euo pipefail
driver=$(find /usr/lib -name libmaodbc.so | head -n 1)
odbcinst -i -d -r >/dev/null <<INI
[mysql odbc 3.51 driver]
Description=MariaDB Connector/ODBC, under the name Utility.CreateConn uses
Driver=$driver
INI
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --bind-address=127.0.0.1 --port=3306 >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot <<SQL
CREATE DATABASE IF NOT EXISTS dbadmin_test CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'dbadmin'@'localhost' IDENTIFIED BY 'dbadmin';
CREATE USER IF NOT EXISTS 'dbadmin'@'127.0.0.1' IDENTIFIED BY 'dbadmin';
GRANT ALL ON *.* TO 'dbadmin'@'localhost' WITH GRANT OPTION;
GRANT ALL ON *.* TO 'dbadmin'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
SQL
