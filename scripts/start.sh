#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins it needs: builds everything; starts the SQL
# Server stand-in (an Optima company database CDN_Firma with operator ADMIN, empty password), the
# BaseLinker stand-in (its shop kept in run/baselinker.json) and the VAT registries/GUS/SMTP
# stand-in unless they answer already; points the Optima API stand-in at the SQL stand-in (Mono
# registry); writes a settings file pointing at all of them when there is none; and opens the main
# window (inside Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Integrator.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
sql=${SQLSTANDIN_PORT:-14330} sklep=${SKLEP_PORT:-14331} http=${USLUGI_PORT:-14332} smtp=${SMTP_PORT:-14325}
haslo='StandIn1!'
mkdir -p run/sqldata run/mail
odpowiada() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
czekaj() { for i in $(seq 100); do odpowiada "$1" && return; sleep 0.2; done; }
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
if ! odpowiada "$sql"; then
  SQLSTANDIN_PASSWORD="$haslo" dotnet stubs/SqlServer/bin/Debug/SqlServerStandIn.dll --port "$sql" --data run/sqldata \
    --create-optima CDN_Firma,CDN_KNF_Konfiguracja > run/sqlserver.log 2>&1 &
  pids+=($!); czekaj "$sql"
fi
if ! odpowiada "$sklep"; then
  dotnet stubs/BaseLinker/bin/Debug/BaseLinker.dll --port "$sklep" --data run/baselinker.json > run/baselinker.log 2>&1 & pids+=($!); czekaj "$sklep"
fi
if ! odpowiada "$http"; then
  dotnet stubs/ExternalServices/bin/Debug/ExternalServices.dll --http "$http" --smtp "$smtp" --mail run/mail > run/uslugi.log 2>&1 & pids+=($!); czekaj "$http"
fi
# The ERP API stand-ins find their SQL server in the registry, as the ERP finds its installation;
# the operator the settings below name is added once.
cat > run/erp.csx <<CSX
using System.Data.SqlClient;
using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\ErpStandIn")) k.SetValue("Serwer", "Data Source=127.0.0.1,$sql;User ID=sa;Password=$haslo;Encrypt=false");
using (var c = new SqlConnection("Data Source=127.0.0.1,$sql;Database=CDN_KNF_Konfiguracja;User ID=sa;Password=$haslo;Encrypt=false")) { c.Open(); new SqlCommand("IF NOT EXISTS (SELECT 1 FROM CDN.Operatorzy WHERE Ope_Kod = 'ADMIN') INSERT INTO CDN.Operatorzy (Ope_Kod, Ope_Haslo) VALUES ('ADMIN', '')", c).ExecuteNonQuery(); }
CSX
csharp -r:System.Data.dll run/erp.csx
dane="${XDG_DATA_HOME:-$HOME/.local/share}/Contoso/Integrator eCommerce"
mkdir -p "$dane"
if [ ! -f "$dane/settings.txt" ]; then
  cat > "$dane/settings.txt" <<JSON
{
  "ErpTyp": 0,
  "MssqlSerwer": "127.0.0.1,$sql",
  "MssqlBazaDanych": "CDN_Firma",
  "MssqlBazaKonfiguracyjna": "CDN_KNF_Konfiguracja",
  "MssqlUser": "sa",
  "MssqlHaslo": "$haslo",
  "MssqlNT": false,
  "ErpFirma": "CDN_Firma",
  "ErpUser": "ADMIN",
  "ErpHaslo": "",
  "ShopApiUrl": "http://127.0.0.1:$sklep/connector.php",
  "ShopApiToken": "test-token",
  "BialaListaApiUrl": "http://127.0.0.1:$http/",
  "ViesApiUrl": "http://127.0.0.1:$http/vies/",
  "GusApiUrl": "http://127.0.0.1:$http/wsBIR/UslugaBIRzewnPubl.svc",
  "WysylkaEmailHost": "127.0.0.1",
  "WysylkaEmailPort": $smtp,
  "WysylkaEmailSSL": false
}
JSON
fi
# The service tab registers the program through sc.exe, whose stand-in is found on PATH.
export PATH="$PWD/stubs/ServiceManager/bin/Debug:$PATH"
program=Integrator_eCommerce/bin/Debug/IntegratorBaseLinker.exe
if [ -n "${DISPLAY:-}" ]; then
  mono "$program"
else
  xvfb-run -a -s "-screen 0 1600x900x24" mono "$program"
fi
