#!/usr/bin/env bash
# Installs what is missing, builds both programs and the tests, runs the tests under Mono and
# ends with the runner's own count: "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null; then
  sudo=; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mono-complete >/dev/null
fi

dotnet build Program.sln -c Release -v q -nologo

runner="$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results="$(mktemp -d)/results.xml"
mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -xml "$results" || true
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
passed, failed, errors = int(a.get("passed")), int(a.get("failed")), int(a.get("errors", 0))
print("%d passed, %d failed" % (passed, failed + errors))
sys.exit(1 if failed + errors or not passed else 0)
PY
