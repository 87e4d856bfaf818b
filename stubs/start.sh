#!/usr/bin/env bash
# Starts the program with its stand-ins: the modem on /dev/ttyUSB0 (needs root for the link), the
# DFU device folder, then the program in a real window under Xvfb. Run from the repository's root.
set -euo pipefail
cd "$(dirname "$0")/.."

export MONO_IOMAP=all
export DFU_DEVICES="${DFU_DEVICES:-/tmp/nm-config-dfu}"
mkdir -p "$DFU_DEVICES"

dotnet build -v q -nologo
python3 stubs/modem.py /dev/ttyUSB0 &
modem=$!
trap 'kill $modem 2>/dev/null' EXIT
sleep 1

xvfb-run -a ${XVFB_SCREEN:+-s "-screen 0 $XVFB_SCREEN"} mono bin/NM.CONFIG.exe
