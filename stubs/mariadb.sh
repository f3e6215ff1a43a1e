#!/usr/bin/env bash
# Stand-in for SQL Server: installs MariaDB when it is missing, runs it with sql_mode=MSSQL so that
# the given T-SQL runs as written, and lays the database EW_QLVT anew from src/EW_QLVT.sql, with
# the user and password of DataSQL's connection string. Safe to run again.
set -e
cd "$(dirname "$0")/.."
if ! dpkg -s mariadb-server >/dev/null 2>&1; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
printf '[mariadb]\nsql_mode=MSSQL\n' > /etc/mysql/mariadb.conf.d/99-mssql.cnf
service mariadb restart
mariadb <<'SQL'
DROP DATABASE IF EXISTS EW_QLVT;
CREATE DATABASE EW_QLVT;
CREATE USER IF NOT EXISTS 'app_user'@'localhost' IDENTIFIED BY 'YOUR_PASSWORD';
GRANT ALL ON EW_QLVT.* TO 'app_user'@'localhost';
SQL
mariadb EW_QLVT < src/EW_QLVT.sql
