#!/bin/bash
# Starts the stand-in mail servers on 127.0.0.1: Debian's python3-aiosmtpd (SMTP, port 25) stores
# each message in the Maildir of each recipient (./deliver.py), and dovecot-imapd (IMAP, port 143)
# serves each of the users in ./users their own Maildir. Usage: stubs/mail/start.sh RUN_FOLDER
set -e
dir=$(cd "$(dirname "$0")" && pwd)
run=${1:-/tmp/accountmanager}/mail
mkdir -p "$run"
pkill -f "aiosmtpd.*$run/Maildir" 2>/dev/null || true
while pgrep -f "aiosmtpd.*$run/Maildir" > /dev/null; do sleep 0.2; done
if [ -f "$run/dovecot/master.pid" ]; then
  pid=$(cat "$run/dovecot/master.pid")
  kill "$pid" 2>/dev/null || true
  while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
fi
for port in 25 143; do
  if (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    echo "mail stand-ins: 127.0.0.1:$port is already taken (by another run folder's stand-ins?)" >&2
    exit 1
  fi
done
mkdir -p "$run/Maildir" "$run/home"
chown -R mail:mail "$run/Maildir" "$run/home"
chmod -R 0777 "$run/Maildir"
sed -e "s|@RUN@|$run|g" -e "s|@DIR@|$dir|g" "$dir/dovecot.conf" > "$run/dovecot.conf"
dovecot -c "$run/dovecot.conf" < /dev/null > /dev/null 2>&1
# aiosmtpd runs as root to bind port 25; with umask 0 the mail user (dovecot) can move its files.
(umask 0; PYTHONPATH="$dir" setsid /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c deliver.Deliver "$run/Maildir" < /dev/null > "$run/smtp.log" 2>&1 &)
for i in $(seq 1 50); do
  if (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/143) 2>/dev/null; then exit 0; fi
  sleep 0.2
done
echo "mail stand-ins did not start; see $run" >&2
exit 1
