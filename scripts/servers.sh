#!/usr/bin/env bash
# Starts the local servers that stand in for the outside services (each only if not running).
set -euo pipefail
cd "$(dirname "$0")/.."

# Carriers' label services and the ALKAR order service: stubs/ServiceStandIn on 127.0.0.1:8085.
if ! (exec 3<>/dev/tcp/127.0.0.1/8085) 2>/dev/null; then
  dotnet build -nologo -v q stubs/ServiceStandIn/ServiceStandIn.csproj >/dev/null
  mkdir -p /tmp/quarovia-standin
  nohup mono stubs/ServiceStandIn/bin/Debug/net48/ServiceStandIn.exe 8085 /tmp/quarovia-standin/data \
    > /tmp/quarovia-standin/log.txt 2>&1 &
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/8085) 2>/dev/null && break; sleep 1; done
fi
