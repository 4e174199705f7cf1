#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins it needs: builds everything, starts the SQL
# Server stand-in (with an Optima company database) unless one answers already, writes a settings
# file pointing at it when there is none, and opens the main window (inside Xvfb when there is no
# display).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Integrator.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
port=${SQLSTANDIN_PORT:-14330}
mkdir -p run/sqldata
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  SQLSTANDIN_PASSWORD='StandIn1!' dotnet stubs/SqlServer/bin/Debug/SqlServerStandIn.dll --port "$port" --data run/sqldata \
    --create-optima CDN_Firma,CDN_KNF_Konfiguracja > run/sqlserver.log 2>&1 &
  trap "kill $! 2>/dev/null" EXIT
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
fi
dane="${XDG_DATA_HOME:-$HOME/.local/share}/Contoso/Integrator eCommerce"
mkdir -p "$dane"
if [ ! -f "$dane/settings.txt" ]; then
  cat > "$dane/settings.txt" <<JSON
{
  "ErpTyp": 0,
  "MssqlSerwer": "127.0.0.1,$port",
  "MssqlBazaDanych": "CDN_Firma",
  "MssqlBazaKonfiguracyjna": "CDN_KNF_Konfiguracja",
  "MssqlUser": "sa",
  "MssqlHaslo": "StandIn1!",
  "MssqlNT": false,
  "ErpFirma": "CDN_Firma",
  "ErpUser": "ADMIN",
  "ErpHaslo": ""
}
JSON
fi
program=013_IntegratoreCommerce/bin/Debug/Integrator_eCommerce.exe
if [ -n "${DISPLAY:-}" ]; then
  mono "$program"
else
  xvfb-run -a -s "-screen 0 1600x900x24" mono "$program"
fi
