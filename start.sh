#!/bin/bash
# Builds AccountManager and starts it with the stand-ins from stubs/ (see README): the desktop
# clients registered in Mono's registry, AMgffor.exe beside the exe, xdg-open on PATH, the mail
# servers and the weather proxy. Without a display it runs under xvfb-run.
set -e
top=$(cd "$(dirname "$0")" && pwd)
run=${AM_RUN:-/tmp/accountmanager}
mkdir -p "$run"
export MONO_IOMAP=all AM_STUB_LOG=$run/launch.log PATH=$top/stubs/bin:$PATH http_proxy=http://127.0.0.1:18080
export FONTCONFIG_FILE=$top/stubs/fonts/fonts.conf
dotnet build "$top/AccountManager.slnx" -c Release -v q -nologo
bin=$top/AccountManager/bin/Release/net48
cp "$top/stubs/clients/recorder.sh" "$bin/AMgffor.exe"
"$top/stubs/clients/register.sh" "$run"
"$top/stubs/mail/start.sh" "$run"
pkill -f "weather_proxy.py 18080" 2>/dev/null || true
(setsid python3 "$top/stubs/weather/weather_proxy.py" 18080 "$top/stubs/weather/data" < /dev/null > "$run/weather.log" 2>&1 &)
cd "$bin"
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a mono AccountManager.exe
fi
exec mono AccountManager.exe
