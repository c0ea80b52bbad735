#!/usr/bin/env bash
# Starts MariaDB if it is not running, creates the databases and their user, loads the schema.
#   quarovia       the program's database (GSM.ini)
#   quarovia_test  the tests' database
set -euo pipefail
cd "$(dirname "$0")/.."
if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS quarovia CHARACTER SET utf8mb4;
CREATE DATABASE IF NOT EXISTS quarovia_test CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'quarovia'@'localhost' IDENTIFIED BY 'quarovia';
CREATE USER IF NOT EXISTS 'quarovia'@'127.0.0.1' IDENTIFIED BY 'quarovia';
GRANT ALL ON quarovia.* TO 'quarovia'@'localhost';
GRANT ALL ON quarovia.* TO 'quarovia'@'127.0.0.1';
GRANT ALL ON quarovia_test.* TO 'quarovia'@'localhost';
GRANT ALL ON quarovia_test.* TO 'quarovia'@'127.0.0.1';
SQL
mysql quarovia < sql/schema.sql
mysql quarovia_test < sql/schema.sql
