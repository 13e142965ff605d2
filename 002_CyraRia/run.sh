#!/usr/bin/env bash
# Starts the service (EntegrasyonService, in this console) with its stand-ins: installs Mono when it is
# missing (Debian's mono-complete), builds, starts the SQL Server stand-in on 127.0.0.1,1433 with a fresh
# database holding 002's tables and procedures and the Bellavex stand-in on 127.0.0.1:8734 (given a cards file as its
# argument, if any), then the service, which prints the address it listens on. Ctrl+C stops them all.
set -euo pipefail
cd "$(dirname "$0")/.."

. ./prepare.sh
prepare 1433

mono stubs/Bellavex/bin/Release/net48/BellavexStandIn.exe --port 8734 "$@" &
pids="$pids $!"

# The service builds its paths with backslashes (ServiceInfo.txt, TDSLib.lic, XML-OK).
cd 002_CyraRia/bin/Release/net48
MONO_IOMAP=all mono CyraRia.WinSvc.exe --console
