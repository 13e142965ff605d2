#!/usr/bin/env bash
# Starts the admin tool (Form1) under Mono with the SQL Server stand-in running: installs what is
# missing (Mono from Debian's mono-complete; xvfb and xauth when there is no display), builds, starts
# the stand-in on 127.0.0.1,1433 with a fresh database holding 002's tables, runs the tool (under
# xvfb-run when DISPLAY is unset) and stops the stand-in when the tool ends.
set -euo pipefail
cd "$(dirname "$0")/.."

. ./prepare.sh
prepare 1433 display

# GlbLibSrv builds its paths with backslashes (FileManager\<settings file>).
MONO_IOMAP=all $display mono 001_VelnoVik/bin/Release/net48/VelnoVik.exe
