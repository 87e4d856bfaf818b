#!/usr/bin/env bash
# Starts the program with its stand-ins: the modem on /dev/ttyUSB0 (needs root for the link), the
# DFU device folder, an NTRIP caster (rtklib's str2str) on 127.0.0.1:2101 that the presets
# RTS1/RTS2 are pointed at through /etc/hosts, then the program in a real window under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."

export MONO_IOMAP=all
export DFU_DEVICES="${DFU_DEVICES:-/tmp/nm-config-dfu}"
mkdir -p "$DFU_DEVICES"

dotnet build -v q -nologo
grep -q "RTS1.ngii.go.kr" /etc/hosts || echo "127.0.0.1 RTS1.ngii.go.kr RTS2.ngii.go.kr" >> /etc/hosts
str2str -in tcpsvr://:2104 -out "ntripc://rover:ngii@:2101/RTS-MNT:RTCM 3;RTCM 3.2;1005(10);2;GPS;NET;KOR;37.50;127.00;0;0;rtklib;none;B;N;9600;" 2>/dev/null &
caster=$!
python3 stubs/modem.py /dev/ttyUSB0 &
modem=$!
trap 'kill $modem $caster 2>/dev/null' EXIT
sleep 1

xvfb-run -a ${XVFB_SCREEN:+-s "-screen 0 $XVFB_SCREEN"} mono bin/NM.CONFIG.exe
