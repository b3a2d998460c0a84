#!/bin/sh
# Builds the service tool and runs its tests. The shim lets Mono's SerialPort open the device
# stand-in's pseudo-terminal; Xvfb gives the window tests a display.
set -e
cd "$(dirname "$0")"
mkdir -p obj
gcc -shared -fPIC -o obj/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD="$PWD/obj/ptyshim.so" xvfb-run -a dotnet test tests/Allevex_Piq_St.Tests "$@"
