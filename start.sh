#!/bin/sh
# Builds and starts the PulseIQ™ Service Tool on the caller's DISPLAY, with the device stand-in
# (stubs/pulseiq_device.py) on /dev/ttyUSB_PIQ; the stand-in ends when the program exits.
set -e
cd "$(dirname "$0")"
REPOSITORY="$PWD"
dotnet build src/Allevex_Piq_St.csproj
mkdir -p obj
gcc -shared -fPIC -o obj/ptyshim.so stubs/ptyshim.c -ldl
python3 stubs/pulseiq_device.py /dev/ttyUSB_PIQ > obj/device.log &
DEVICE=$!
trap 'kill $DEVICE' EXIT
until grep -q ready obj/device.log; do sleep 0.1; done
# The program looks for SoftwareLicenseAgreement.rtf in its working folder.
cd src/bin/Debug/net48
LD_PRELOAD="$REPOSITORY/obj/ptyshim.so" MONO_REGISTRY_PATH="$REPOSITORY/stubs/registry" mono Allevex_Piq_St.exe
