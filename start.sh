#!/usr/bin/env bash
# Starts the back end: memcached, PostgreSQL and the SQL Server stand-in from stubs/, then the WCF
# host (GALRAREN.ExamEvalTemplate.Host) under Mono, serving http://127.0.0.1:8733/ExamEvalTemplateServices.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/start-services.sh
dotnet build 002_Public/src/GALRAREN.ExamEvalTemplate.Host/GALRAREN.ExamEvalTemplate.Host.csproj -v q -nologo
exec mono 002_Public/src/GALRAREN.ExamEvalTemplate.Host/bin/Debug/net48/GALRAREN.ExamEvalTemplate.Host.exe
