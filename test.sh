#!/bin/bash
# Builds everything and runs all tests under Xvfb with MONO_IOMAP=all. The mail tests need the
# stand-in mail servers of stubs/mail, so they are started first.
set -e
top=$(cd "$(dirname "$0")" && pwd)
"$top/stubs/mail/start.sh" "${AM_RUN:-/tmp/accountmanager}"
dotnet build "$top/AccountManager.slnx" -v q -nologo
bin=$top/tests/AccountManager.Tests/bin/Debug/net48
set +e
FONTCONFIG_FILE=$top/stubs/fonts/fonts.conf MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$bin/xunit.console.exe" "$bin/AccountManager.Tests.dll" -noappdomain | tee /tmp/accountmanager-test.out
status=${PIPESTATUS[0]}
# The runner's summary as a plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/accountmanager-test.out |
  while read -r total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; done
exit "$status"
