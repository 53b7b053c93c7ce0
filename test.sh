#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins on free loopback ports with fresh data,
# runs the tests under Xvfb and Mono, stops what it started; the last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
export LANG=en_MY.UTF-8   # the office's locale: amounts in RM, dates as dd/MM/yyyy
work=$(mktemp -d)
pids=()
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null; done; rm -rf "$work"; }
trap cleanup EXIT

dotnet build tests/SolvoRio.DonationSys.Tests -c Release -nologo -v q || exit 1
out=tests/SolvoRio.DonationSys.Tests/bin/Release/net48
config=$out/SolvoRio.DonationSys.Tests.dll.config
cp App.config "$config"   # a fresh copy: start_stub points it at this run's ports

free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
# start_stub NAME PORT_IN_CONFIG ARGS...: builds stubs/NAME, runs it on a free port, points the config at it.
start_stub() {
  local name=$1 old=$2; shift 2
  [ -d "stubs/$name" ] || return 0
  dotnet build "stubs/$name" -c Release -nologo -v q >/dev/null || { echo "build of stubs/$name failed"; exit 1; }
  local port; port=$(free_port)
  dotnet "stubs/$name/bin/Release/net10.0/$name.dll" "$port" "$@" >"$work/$name.log" 2>&1 &
  pids+=($!)
  for _ in $(seq 1 100); do grep -q "listening" "$work/$name.log" && break; sleep 0.2; done
  grep -q "listening" "$work/$name.log" || { echo "stubs/$name did not start"; cat "$work/$name.log"; exit 1; }
  sed -i "s/127.0.0.1,$old/127.0.0.1,$port/; s/127.0.0.1:$old/127.0.0.1:$port/; s/\"$old\"/\"$port\"/" "$config"
}
db=Database
start_stub SqlServer 14330 "$work/solvolia.db" "$db/SolvoLia.sql" "$db/SolvoLia.data.sql"
start_stub WebService 14380 "$work/website.db"
# the mail stand-in's certificate, trusted by Mono through a user store in the work folder; tests read SMTP_OUTBOX
openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -days 2 -keyout "$work/smtp.key" -out "$work/smtp.pem" 2>/dev/null
XDG_CONFIG_HOME=$work/config cert-sync --user "$work/smtp.pem" >/dev/null
start_stub Smtp 14325 "$work/outbox" "$work/smtp.pem" "$work/smtp.key"
export XDG_CONFIG_HOME=$work/config SMTP_OUTBOX=$work/outbox

xvfb-run -a -s "-screen 0 1280x1024x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  "$out/SolvoRio.DonationSys.Tests.dll" -noshadow "$@" 2>&1 | tee "$work/xunit.log"
summary=$(grep -E "Total: [0-9]+" "$work/xunit.log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
