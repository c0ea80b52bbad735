#!/usr/bin/env bash
# Starts the local servers that stand in for the outside services (each only if not running).
set -euo pipefail
cd "$(dirname "$0")/.."

# Printers: CUPS with a cups-pdf queue "PDF" as the default printer; pages land in $HOME/PDF.
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
  lpadmin -d PDF
fi

# Carriers' label services and the ALKAR order service: stubs/ServiceStandIn on 127.0.0.1:8085.
if ! (exec 3<>/dev/tcp/127.0.0.1/8085) 2>/dev/null; then
  dotnet build -nologo -v q stubs/ServiceStandIn/ServiceStandIn.csproj >/dev/null
  mkdir -p /tmp/quarovia-standin
  nohup mono stubs/ServiceStandIn/bin/Debug/net48/ServiceStandIn.exe 8085 /tmp/quarovia-standin/data \
    > /tmp/quarovia-standin/log.txt 2>&1 &
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/8085) 2>/dev/null && break; sleep 1; done
fi

# Supplier file servers: a local user whose home holds the sample files of stubs/servers/,
# a second sshd (SFTP) on 127.0.0.1:2222 and vsftpd with implicit TLS on 127.0.0.1:990.
id supplier >/dev/null 2>&1 || useradd -m -s /bin/bash supplier
echo supplier:supplier | chpasswd
install -o supplier -m 644 stubs/servers/*.csv stubs/servers/*.txt ~supplier/
if ! (exec 3<>/dev/tcp/127.0.0.1/2222) 2>/dev/null; then
  ssh-keygen -A >/dev/null; mkdir -p /run/sshd
  /usr/sbin/sshd -p 2222 -o ListenAddress=127.0.0.1 -o PasswordAuthentication=yes -o PidFile=/run/sshd-supplier.pid
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/990) 2>/dev/null; then
  mkdir -p /var/run/vsftpd/empty
  /usr/sbin/vsftpd "$PWD/stubs/servers/vsftpd.conf"
  for i in $(seq 1 10); do (exec 3<>/dev/tcp/127.0.0.1/990) 2>/dev/null && break; sleep 1; done
fi
