#!/bin/sh
# Builds the service tool and runs its tests. The shim lets Mono's SerialPort open the device
# stand-in's pseudo-terminal, the test registry lists the stand-in's test port for the window,
# and Xvfb gives the window a display.
set -e
cd "$(dirname "$0")"
mkdir -p obj
gcc -shared -fPIC -o obj/ptyshim.so stubs/ptyshim.c -ldl
MONO_REGISTRY_PATH="$PWD/tests/Allevex_Piq_St.Tests/registry" LD_PRELOAD="$PWD/obj/ptyshim.so" xvfb-run -a dotnet test tests/Allevex_Piq_St.Tests "$@"
