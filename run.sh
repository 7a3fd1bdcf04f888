#!/usr/bin/env bash
# AccountSystem's commands (see README.md):
#   bash run.sh test    installs what is missing, builds, runs all tests; non-zero on any failure
#   bash run.sh start   starts the program (PostgreSQL and the SQL Server stand-in first)
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
SQLSERVER_DLL=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll
STARTED=()

install() {
  local need=()
  command -v mono >/dev/null && command -v resgen >/dev/null || need+=(mono-complete)
  command -v xvfb-run >/dev/null || need+=(xvfb xauth)
  command -v pg_ctlcluster >/dev/null || need+=(postgresql)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
}

build() {
  dotnet build -v q -nologo stubs/SqlServer/SqlServer.csproj
  dotnet build -v q -nologo "$@"
}

# PostgreSQL, then the stand-in; $1 = "fresh" loads db/ into a new, empty database.
services() {
  if ! pg_lsclusters -h | grep -q online; then
    pg_ctlcluster 15 main start
    STARTED+=(postgres)
  fi
  runuser -u postgres -- psql -qc "ALTER USER postgres PASSWORD 'postgres'" >/dev/null
  if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    local schema=()
    if [ "$1" = fresh ] || ! runuser -u postgres -- psql -lqt | cut -d'|' -f1 | grep -qw accountsystem; then
      schema=(--schema db)
    fi
    dotnet "$SQLSERVER_DLL" "${schema[@]}" > /tmp/accountsystem-sqlserver.log 2>&1 &
    STARTED+=("sqlserver:$!")
    for _ in $(seq 1 60); do grep -q listening /tmp/accountsystem-sqlserver.log && break; sleep 1; done
    grep -q listening /tmp/accountsystem-sqlserver.log || { cat /tmp/accountsystem-sqlserver.log; exit 1; }
  elif [ "$1" = fresh ]; then
    echo "run.sh: a SQL Server stand-in already runs on 127.0.0.1:1433; stop it for a fresh test database" >&2
    exit 1
  fi
}

stop() {
  for s in "${STARTED[@]}"; do
    case $s in
      sqlserver:*) kill "${s#sqlserver:}" 2>/dev/null || true ;;
      postgres) pg_ctlcluster 15 main stop || true ;;
    esac
  done
}

with_display() {
  if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi
}

case "${1:-}" in
  test)
    install
    build tests/AccountSystem.Tests.csproj
    trap stop EXIT
    services fresh
    set +e
    with_display mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/AccountSystem.Tests.dll -noshadow -parallel none | tee /tmp/accountsystem-tests.log
    rc=${PIPESTATUS[0]}
    set -e
    awk '/Total: [0-9]+/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") x = $(i+1); if ($i == "Skipped:") s = $(i+1) } }
         END { printf "%d passed, %d failed\n", t - f - s, f + x }' /tmp/accountsystem-tests.log
    exit $rc ;;
  start)
    install
    build src/AccountSystem.csproj
    services existing
    with_display mono src/bin/Debug/net48/AccountSystem.exe ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
