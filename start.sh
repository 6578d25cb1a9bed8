#!/usr/bin/env bash
# Starts the stand-in trade and quote servers, then the program (under Xvfb when there is no display).
# Build first with: bash build-and-test.sh   (or: dotnet build Alnonex.slnx)
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
[ -f Alnonex.Client/bin/Debug/Alnonex.Client.exe ] || dotnet build Alnonex.slnx -nologo -v q || exit 1
(cd stubs/T2Server/bin/Debug && exec mono T2Server.exe) & t2=$!
(cd stubs/H5Server/bin/Debug && exec mono H5Server.exe --port 9101 --t2 127.0.0.1:9100) & h5=$!
trap 'kill $t2 $h5 2>/dev/null' EXIT
sleep 2
cd Alnonex.Client/bin/Debug
if [ -n "${DISPLAY:-}" ]; then mono Alnonex.Client.exe "$@"; else xvfb-run -a -s "-screen 0 1280x800x24" mono Alnonex.Client.exe "$@"; fi
