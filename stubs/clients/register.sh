#!/bin/bash
# Stand-in installs of the desktop clients: a copy of recorder.sh named like each client under
# RUN_FOLDER/clients, registered in Mono's registry (HKLM ...\Uninstall) with the DisplayName that
# SearchPathConfig.xml tells SoftPath to look for and the InstallLocation it reads.
# Usage: register.sh RUN_FOLDER [remove] [KEY...]   (keys: QQ Fetion MSN QQGame; default all)
set -e
dir=$(cd "$(dirname "$0")" && pwd)
run=${1:-/tmp/accountmanager}
shift || true
remove=no
if [ "$1" = remove ]; then remove=yes; shift; fi
keys=${*:-QQ Fetion MSN QQGame}
uninstall='SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall'
for key in $keys; do
  case $key in
    QQ) name=腾讯QQ; exe=Bin/QQ.exe ;;
    Fetion) name=飞信; exe=Fetion.exe ;;
    MSN) name="Windows Live Messenger"; exe=msnmsgr.exe ;;
    QQGame) name=QQ游戏; exe=QQGame.exe ;;
    *) echo "unknown client $key" >&2; exit 1 ;;
  esac
  home=$run/clients/$key
  if [ $remove = yes ]; then
    csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"$uninstall\").DeleteSubKeyTree(\"AccountManagerStub$key\", false);"
    continue
  fi
  mkdir -p "$(dirname "$home/$exe")"
  cp "$dir/recorder.sh" "$home/$exe"
  chmod +x "$home/$exe"
  csharp -e "var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"$uninstall\AccountManagerStub$key\"); k.SetValue(\"DisplayName\", \"$name\"); k.SetValue(\"InstallLocation\", \"$home\"); k.Close();"
done
