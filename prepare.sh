# Sourced from the repository's root by tests/run.sh, 001_VelnoVik/run.sh and 002_CyraRia/run.sh.
# prepare PORT [display]: installs what is missing (Mono, from Debian's mono-complete; with "display" and
# no DISPLAY, xvfb and xauth), builds everything and the SQL Server stand-in, starts the stand-in on
# 127.0.0.1:PORT (0: a free port) with a fresh database holding 002's tables and procedures and waits until it listens.
# Sets work (a fresh folder), sql_server ("127.0.0.1,port"), pids (the stand-in's; an EXIT trap stops
# them) and display ("xvfb-run -a" where a display is wanted and there is none).
prepare() {
  local port=$1 want_display=${2:-} missing= sudo=
  command -v mono >/dev/null || missing="mono-complete"
  if [ -n "$want_display" ] && [ -z "${DISPLAY:-}" ]; then
    command -v xvfb-run >/dev/null || missing="$missing xvfb"
    command -v xauth >/dev/null || missing="$missing xauth"
  fi
  if [ -n "$missing" ]; then
    [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing >/dev/null
  fi

  dotnet build Program.sln -c Release -v q -nologo
  dotnet build stubs/SqlServer -c Release -v q -nologo

  work="$(mktemp -d)"
  dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll --port "$port" --db "$work/lorvilio.db" 002_CyraRia/sql/tables.sql 002_CyraRia/sql/procedures.sql > "$work/server.log" &
  pids=$!
  trap 'kill $pids 2>/dev/null || true' EXIT
  for _ in $(seq 100); do grep -q '^listening on ' "$work/server.log" && break; sleep 0.1; done
  sql_server="$(sed -n 's/^listening on \([0-9.]*\):\([0-9]*\)$/\1,\2/p' "$work/server.log")"
  display=
  if [ -n "$want_display" ] && [ -z "${DISPLAY:-}" ]; then display="xvfb-run -a"; fi
}
