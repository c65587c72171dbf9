#!/bin/bash
# Starts the stand-in mail servers on 127.0.0.1: Debian's python3-aiosmtpd (SMTP, port 25) writes
# every message into one Maildir, and dovecot-imapd (IMAP, port 143) serves it to the users in
# ./users. Usage: stubs/mail/start.sh RUN_FOLDER
set -e
dir=$(cd "$(dirname "$0")" && pwd)
run=${1:-/tmp/accountmanager}/mail
mkdir -p "$run"
pkill -f "aiosmtpd.*$run/Maildir" 2>/dev/null || true
if [ -f "$run/dovecot/master.pid" ]; then
  pid=$(cat "$run/dovecot/master.pid")
  kill "$pid" 2>/dev/null || true
  while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
fi
mkdir -p "$run/Maildir/new" "$run/Maildir/cur" "$run/Maildir/tmp" "$run/home"
chown -R mail:mail "$run/Maildir" "$run/home"
chmod -R 0777 "$run/Maildir"
sed -e "s|@RUN@|$run|g" -e "s|@DIR@|$dir|g" "$dir/dovecot.conf" > "$run/dovecot.conf"
dovecot -c "$run/dovecot.conf" < /dev/null > /dev/null 2>&1
# aiosmtpd runs as root to bind port 25; with umask 0 the mail user (dovecot) can move its files.
(umask 0; setsid /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$run/Maildir" < /dev/null > "$run/smtp.log" 2>&1 &)
for i in $(seq 1 50); do
  if (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/143) 2>/dev/null; then exit 0; fi
  sleep 0.2
done
echo "mail stand-ins did not start; see $run" >&2
exit 1
