#!/usr/bin/env bash
# The SQL loader's tests: MariaDB and PostgreSQL from Debian on 127.0.0.1, each with a database "zensalor"
# (user zensalor, password zensalor) holding a table hl7_messages of three HL7 messages.
set -euo pipefail

sudo="" postgres="runuser -u postgres --"
[ "$(id -u)" -eq 0 ] || sudo="sudo" postgres="sudo -u postgres"
if ! command -v mariadbd >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
	$sudo apt-get update -qq
	DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mariadb-server postgresql
fi

mysqladmin --silent ping >/dev/null 2>&1 || $sudo service mariadb start
pg_lsclusters -h | grep -q online || $sudo service postgresql start
for i in $(seq 30); do
	mysqladmin --silent ping >/dev/null 2>&1 && pg_isready -q -h 127.0.0.1 && break
	sleep 1
done

A01='MSH|^~\&|ADT|HOSP|LAB|HOSP|20240101120000||ADT^A01|MSG0001|P|2.5'
A01P='PID|1||1001^^^HOSP||Smith^John||19800101|M'
A08='MSH|^~\&|ADT|HOSP|LAB|HOSP|20240101130000||ADT^A08|MSG0002|P|2.5'
A08P='PID|1||1002^^^HOSP||Jones^Mary||19900202|F'
ORU='MSH|^~\&|LAB|HOSP|EMR|HOSP|20240101140000||ORU^R01|MSG0003|P|2.5'
ORUO='OBX|1|NM|GLU^Glucose||5.4|mmol/L'

$sudo mysql <<SQL
CREATE DATABASE IF NOT EXISTS zensalor;
CREATE USER IF NOT EXISTS 'zensalor'@'127.0.0.1' IDENTIFIED BY 'zensalor';
CREATE USER IF NOT EXISTS 'zensalor'@'localhost' IDENTIFIED BY 'zensalor';
GRANT ALL ON zensalor.* TO 'zensalor'@'127.0.0.1';
GRANT ALL ON zensalor.* TO 'zensalor'@'localhost';
USE zensalor;
DROP TABLE IF EXISTS hl7_messages;
CREATE TABLE hl7_messages (id INT PRIMARY KEY, sender VARCHAR(20), message TEXT);
INSERT INTO hl7_messages VALUES
  (1, 'ADT', CONCAT('${A01//\\/\\\\}', CHAR(13), '${A01P}')),
  (2, 'ADT', CONCAT('${A08//\\/\\\\}', CHAR(13), '${A08P}')),
  (3, 'LAB', CONCAT('${ORU//\\/\\\\}', CHAR(13), '${ORUO}'));
SQL

cd /tmp
$postgres psql -q -v ON_ERROR_STOP=1 <<SQL
SELECT 'CREATE ROLE zensalor LOGIN PASSWORD ''zensalor''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'zensalor') \gexec
SELECT 'CREATE DATABASE zensalor OWNER zensalor' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'zensalor') \gexec
SQL
PGPASSWORD=zensalor psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U zensalor zensalor <<SQL
SET client_min_messages TO WARNING;
DROP TABLE IF EXISTS hl7_messages;
CREATE TABLE hl7_messages (id INT PRIMARY KEY, sender VARCHAR(20), message TEXT);
INSERT INTO hl7_messages VALUES
  (1, 'ADT', '${A01}' || chr(13) || '${A01P}'),
  (2, 'ADT', '${A08}' || chr(13) || '${A08P}'),
  (3, 'LAB', '${ORU}' || chr(13) || '${ORUO}');
SQL
