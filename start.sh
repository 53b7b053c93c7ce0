#!/usr/bin/env bash
# Builds the program if needed, starts the stand-ins on loopback, runs the program under Mono,
# and stops the stand-ins when it closes. The database is kept in .data/ between runs.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
export LANG=en_MY.UTF-8   # the office's locale: amounts in RM, dates as dd/MM/yyyy
mkdir -p .data
pids=()
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null; done; }
trap cleanup EXIT

dotnet build SolvoRio.DonationSys.csproj -c Release -nologo -v q || exit 1
# start_stub NAME ARGS...: builds stubs/NAME and runs it, waiting until it listens.
start_stub() {
  local name=$1; shift
  [ -d "stubs/$name" ] || return 0
  dotnet build "stubs/$name" -c Release -nologo -v q >/dev/null || exit 1
  dotnet "stubs/$name/bin/Release/net10.0/$name.dll" "$@" >".data/$name.log" 2>&1 &
  pids+=($!)
  for _ in $(seq 1 100); do grep -q "listening" ".data/$name.log" && break; sleep 0.2; done
}
db=Database
start_stub SqlServer 14330 .data/solvolia.db "$db/SolvoLia.sql" "$db/SolvoLia.data.sql"
start_stub WebService 14380 .data/website.db
# the mail stand-in's certificate, made once and trusted by Mono through the user store under .data/config
if [ ! -f .data/smtp.pem ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -days 3650 -keyout .data/smtp.key -out .data/smtp.pem 2>/dev/null
  XDG_CONFIG_HOME=$PWD/.data/config cert-sync --user .data/smtp.pem >/dev/null
fi
start_stub Smtp 14325 .data/outbox .data/smtp.pem .data/smtp.key

XDG_CONFIG_HOME=$PWD/.data/config mono bin/Release/net48/SolvoRio.DonationSys.exe
