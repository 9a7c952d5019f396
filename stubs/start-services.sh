#!/usr/bin/env bash
# Starts what the back end and its tests use on this machine: memcached on 127.0.0.1:11211,
# PostgreSQL (Debian's cluster 15/main, with the role and database of the stand-in) and the
# SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:14330, which first (re)creates the tables of
# the EF model from its schema (GALRARENExamModel.sql).
set -euo pipefail
cd "$(dirname "$0")/.."
up() { (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

up 11211 || memcached -d -u nobody -l 127.0.0.1 -p 11211

up 5432 || pg_ctlcluster 15 main start
for i in $(seq 30); do up 5432 && break; sleep 1; done
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
SELECT 'CREATE ROLE galraren LOGIN PASSWORD ''galraren''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'galraren')\gexec
SELECT 'CREATE DATABASE galraren OWNER galraren' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'galraren')\gexec
ALTER ROLE galraren SET search_path = dbo, public;
\c galraren
CREATE SCHEMA IF NOT EXISTS dbo AUTHORIZATION galraren;
SQL

if ! up 14330; then
  dotnet build stubs/SqlServer/SqlServer.csproj -c Release -o stubs/SqlServer/bin/run -v q -nologo
  nohup dotnet stubs/SqlServer/bin/run/SqlServer.dll --port 14330 \
    --postgres "Host=127.0.0.1;Port=5432;Username=galraren;Password=galraren;Database=galraren" \
    --init 003_GALRARENExamEvalTemplateModel/src/GALRAREN.ExamEvalTemplate.Model/GALRARENExamModel.sql \
    ${SQLSERVER_STANDIN_ARGS:-} > stubs/SqlServer/bin/standin.log 2>&1 &
  for i in $(seq 60); do up 14330 && break; sleep 1; done
  up 14330 || { cat stubs/SqlServer/bin/standin.log; exit 1; }
fi
