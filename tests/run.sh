#!/usr/bin/env bash
# Builds the suite and runs every test under Mono; the last line reads "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
bash stubs/build.sh || exit 1
dotnet build Suite.slnx -nologo -v q > /tmp/suite-build.log 2>&1 || { grep -E "error" /tmp/suite-build.log | sort -u; exit 1; }
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp -d)
mkdir -p "$out/home"
# each run has its own registry: LocalMachine under MONO_REGISTRY_PATH, CurrentUser under $HOME/.mono
export MONO_REGISTRY_PATH="$out/registry" MONO_IOMAP=all HOME="$out/home"
unset XDG_DATA_HOME XDG_CONFIG_HOME
# logman.exe stand-in for the CDF collector; the event log store and update history of the EnvInfo stand-ins
export MONO_EVENTLOG_TYPE="local:$out/eventlog" WUA_HISTORY_FILE="$out/wua-history.txt"
export SYSTEMROOT="$PWD/bin/windows"
timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono --debug "$runner" bin/Tests/Suite.Tests.dll -nocolor -parallel none -noshadow 2>&1 | tee "$out/log"
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out/log" | tail -1)
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
bad=$((failed + errors))
echo "$((total - failed - skipped)) passed, $bad failed"
[ "$bad" -eq 0 ]
