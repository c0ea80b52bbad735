#!/usr/bin/env bash
# Installs the Debian packages the program, its servers and its tests need (only those missing).
set -euo pipefail
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-windows-forms-datavisualization4.0a-cil
 xvfb mariadb-server mariadb-client cups printer-driver-cups-pdf openssh-server vsftpd ssl-cert
 poppler-utils"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
