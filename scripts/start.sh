#!/usr/bin/env bash
# Installs what is missing, starts the database, builds the program and starts it on the
# shipped GSM.ini (working directory: the build folder, which holds GSM.ini).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
bash scripts/db.sh
bash scripts/servers.sh
# Mono's file dialog opens first in $HOME/Desktop and stops on a message when it is missing.
mkdir -p "$HOME/Desktop"
dotnet build src/QUAROVIA.csproj
cd src/bin/Debug/net48
mkdir -p DPD_LABEL COLISSIMO_LABEL DOC Temp
export LANG=fr_FR.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono QUAROVIA.exe
else
  exec xvfb-run -a -s "-screen 0 1600x1000x24" mono QUAROVIA.exe
fi
