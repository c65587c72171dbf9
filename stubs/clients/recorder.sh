#!/bin/sh
# Stand-in for the desktop clients (QQ, Fetion, MSN, QQGame) and the download helper AMgffor.exe:
# copies of this script, named like the program they stand for, record their own name and their
# arguments, one line per start, in $AM_STUB_LOG.
echo "$(basename "$0")	$*" >> "${AM_STUB_LOG:-/tmp/accountmanager/launch.log}"
