#!/usr/bin/env bash
# Builds every project and runs the tests under Mono, with the stand-in servers they need.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
DB=008_VelroVelORM/db/mariadb.sh
[ -x "$DB" ] && "$DB" start
dotnet build VelroVel.slnx -nologo -clp:NoSummary -v:q && \
  dotnet test tests/Tests.csproj --no-build -nologo "$@" 2>&1 | tee /tmp/velrovel-test.log
rc=${PIPESTATUS[0]}
[ -x "$DB" ] && "$DB" stop
line=$(grep -oE 'Failed: +[0-9]+, Passed: +[0-9]+' /tmp/velrovel-test.log | tail -1)
[ -n "$line" ] && echo "$(echo "$line" | grep -oE 'Passed: +[0-9]+' | grep -oE '[0-9]+') passed, $(echo "$line" | grep -oE 'Failed: +[0-9]+' | grep -oE '[0-9]+') failed"
exit $rc
