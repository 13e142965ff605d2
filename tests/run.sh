#!/usr/bin/env bash
# Installs what is missing, builds both programs, the tests and the SQL Server stand-in, starts the
# stand-in on a free port with 002's tables and procedures (002_CyraRia/sql/), runs the tests under Mono
# against it (TEST_SQL_SERVER) and ends with the runner's own count: "N passed, N failed". The tests
# of 001's window need a display: without one they run under Xvfb (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")/.."

. ./prepare.sh
prepare 0 display
export TEST_SQL_SERVER="$sql_server"

# The service builds its paths with backslashes (ServiceInfo.txt, TDSLib.lic, XML-OK).
export MONO_IOMAP=all
runner="$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
$display mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -xml "$work/results.xml" || true
python3 - "$work/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
passed, failed, errors = int(a.get("passed")), int(a.get("failed")), int(a.get("errors", 0))
print("%d passed, %d failed" % (passed, failed + errors))
sys.exit(1 if failed + errors or not passed else 0)
PY
