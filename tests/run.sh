#!/bin/bash
# Builds the program, the stand-ins and the tests, and runs every test under Mono and Xvfb.
# Needs the README's setup: MariaDB with the frontconfig user, cupsd with a printer.
set -e
cd "$(dirname "$0")"
dotnet build Tests.csproj -nologo -v q -clp:ErrorsOnly
OUT=$PWD/bin/Debug/net48
# The runner sits beside Tests.dll, so the exe's folder (where FormMain keeps its settings) is OUT.
cp "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"xunit.runner.console/2.9.3/tools/net48/* "$OUT"
DB="mysql -h127.0.0.1 -u${FRONTCONFIG_DB_USER:-frontconfig} -p${FRONTCONFIG_DB_PASSWORD:-frontconfig}"
$DB -e "DROP DATABASE IF EXISTS frontconfig_test; CREATE DATABASE frontconfig_test"
$DB frontconfig_test < ../src/schema.sql
cd "$OUT"
MONO_IOMAP=all xvfb-run -a env LD_PRELOAD="$OUT/libptyioctl.so" mono xunit.console.exe Tests.dll -parallel none "$@"
