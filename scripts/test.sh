#!/usr/bin/env bash
# Builds the whole solution and runs every xunit test project under Mono (inside Xvfb, since some
# tests open windows). The stand-ins the tests need are started by the tests themselves.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Integrator.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
# The program's settings, tasks and logs (under LocalApplicationData) go to a folder of the run's own.
export XDG_DATA_HOME=$(mktemp -d)
# The SQL Server stand-in, on its own data folder; tests create and drop their databases in it.
export SQLSTANDIN_PORT=${SQLSTANDIN_PORT:-14330} SQLSTANDIN_USER=sa SQLSTANDIN_PASSWORD='StandIn1!'
export SQLSTANDIN_DATA=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/SqlServerStandIn.dll --port "$SQLSTANDIN_PORT" --data "$SQLSTANDIN_DATA" > "$SQLSTANDIN_DATA/server.log" 2>&1 &
sqlserver=$!
trap 'kill $sqlserver 2>/dev/null; rm -rf "$SQLSTANDIN_DATA" "$XDG_DATA_HOME"' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$SQLSTANDIN_PORT) 2>/dev/null && break; sleep 0.2; done
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
xml=$(mktemp)
# A window thread left behind by a test can keep Mono from exiting once the results are written;
# the runner is then ended after a time limit and the written results decide.
timeout -k 10 1200 xvfb-run -a mono "$runner" tests/*.Tests/bin/Debug/*.Tests.dll -noshadow -parallel none -xml "$xml" || status=$?
if [ "$status" = 124 ] || [ "$status" = 137 ]; then
  grep -q 'failed="0"' "$xml" 2>/dev/null && ! grep -q 'failed="[1-9]' "$xml" && status=0
  echo "tests: the runner did not exit by itself and was ended"
fi
# The plain closing line CI reads: "N passed, N failed".
python3 - "$xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().findall('assembly')
except Exception:
    print("tests: 0 passed, 1 failed"); sys.exit()
n = lambda k: sum(int(x.get(k, 0)) for x in a)
print(f"tests: {n('passed')} passed, {n('failed') + n('errors')} failed, {n('skipped')} skipped")
PY
rm -f "$xml"
exit $status
