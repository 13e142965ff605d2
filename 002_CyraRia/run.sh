#!/usr/bin/env bash
# Starts the service (EntegrasyonService, in this console) with its stand-ins: installs Mono when it is
# missing (Debian's mono-complete), builds, starts the SQL Server stand-in on 127.0.0.1,1433 with a fresh
# database holding 002's tables and the Bellavex stand-in on 127.0.0.1:8734 (given a cards file as its
# argument, if any), then the service, which prints the address it listens on. Ctrl+C stops them all.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null; then
  sudo=; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mono-complete >/dev/null
fi

dotnet build Program.sln -c Release -v q -nologo
dotnet build stubs/SqlServer -c Release -v q -nologo

work="$(mktemp -d)"
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll --port 1433 --db "$work/lorvilio.db" 002_CyraRia/sql/tables.sql > "$work/server.log" &
pids=$!
mono stubs/Bellavex/bin/Release/net48/BellavexStandIn.exe --port 8734 "$@" &
pids="$pids $!"
trap 'kill $pids 2>/dev/null || true' EXIT
for _ in $(seq 100); do grep -q '^listening on ' "$work/server.log" && break; sleep 0.1; done

# The service builds its paths with backslashes (ServiceInfo.txt, TDSLib.lic, XML-OK).
cd 002_CyraRia/bin/Release/net48
MONO_IOMAP=all mono CyraRia.WinSvc.exe --console
