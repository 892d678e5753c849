#!/usr/bin/env bash
# Stand-in for the export FTP server: Debian's pyftpdlib serves stubs/ftp/root on 127.0.0.1:21 to
# the user and password in FTP_USERNAME and FTP_PASSWORD, else src/Global.cs's defaults, and
# ftp.datahost.example points at 127.0.0.1.
set -e
here=$(cd "$(dirname "$0")" && pwd)
global="$here/../../src/Global.cs"
user=${FTP_USERNAME:-$(sed -n 's/.*string Username = .*"\([^"]*\)";.*/\1/p' "$global")}
password=${FTP_PASSWORD:-$(sed -n 's/.*string Password = .*"\([^"]*\)";.*/\1/p' "$global")}

if ! /usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq python3-pyftpdlib >/dev/null
fi
grep -q 'ftp\.datahost\.example' /etc/hosts || echo '127.0.0.1 ftp.datahost.example' >> /etc/hosts

answers() { (exec 3<>/dev/tcp/127.0.0.1/21) 2>/dev/null; }
if ! answers; then
	nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -d "$here/root" -u "$user" -P "$password" >/tmp/ftp-stand-in.log 2>&1 &
	for i in $(seq 50); do answers && break; sleep 0.2; done
	answers || { cat /tmp/ftp-stand-in.log; exit 1; }
fi
