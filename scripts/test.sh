#!/usr/bin/env bash
# Builds the program and runs the tests on a real MariaDB, under Xvfb, in the French culture.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/db.sh
bash scripts/servers.sh
# Mono's file dialog opens first in $HOME/Desktop and stops on a message when it is missing.
mkdir -p "$HOME/Desktop"
export LANG=fr_FR.UTF-8 MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en
log=$(mktemp)
status=0
xvfb-run -a dotnet test tests/QUAROVIA.Tests/QUAROVIA.Tests.csproj "$@" 2>&1 | tee "$log" || status=$?
# The summary as one plain line: "N passed, N failed".
sed -n -E 's/.*Failed: *([0-9]+), Passed: *([0-9]+),.*/\2 passed, \1 failed/p' "$log" | tail -1
rm -f "$log"
exit $status
