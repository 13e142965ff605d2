#!/usr/bin/env bash
# Starts the admin tool (Form1) under Mono with the SQL Server stand-in running: installs what is
# missing (Mono from Debian's mono-complete; xvfb and xauth when there is no display), builds, starts
# the stand-in on 127.0.0.1,1433 with a fresh database holding 002's tables, runs the tool (under
# xvfb-run when DISPLAY is unset) and stops the stand-in when the tool ends.
set -euo pipefail
cd "$(dirname "$0")/.."

missing=
command -v mono >/dev/null || missing="mono-complete"
if [ -z "${DISPLAY:-}" ]; then
  command -v xvfb-run >/dev/null || missing="$missing xvfb"
  command -v xauth >/dev/null || missing="$missing xauth"
fi
if [ -n "$missing" ]; then
  sudo=; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing >/dev/null
fi

dotnet build Program.sln -c Release -v q -nologo
dotnet build stubs/SqlServer -c Release -v q -nologo

work="$(mktemp -d)"
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll --port 1433 --db "$work/velnovik.db" 002_CyraRia/sql/tables.sql &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT

display=; [ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
# GlbLibSrv builds its paths with backslashes (FileManager\<settings file>).
MONO_IOMAP=all $display mono 001_VelnoVik/bin/Release/net48/VelnoVik.exe
