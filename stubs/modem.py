#!/usr/bin/env python3
"""Stand-in for the LTE/GNSS modem on its USB serial port (see ../shared/device-protocol.md).

It opens a pseudo-terminal pair (raw mode), links the program's end at LINK (/dev/ttyUSB0 by default)
and holds that end open too, so the program can close and reopen the port. It answers the modem's
framed requests (each is printed as "modem: request CMD PAYLOAD-HEX"), keeping what is written to
it in memory. FW_UPDATE makes it restart in DFU mode: it leaves the link, puts a device file into
$DFU_DEVICES (when set) and comes back on the link once that file is gone (it left DFU mode).

usage: modem.py [LINK]
"""
import os
import sys
import time
import tty

ACK, NACK, LOGIN_INFO, LTE_INFO, SERVER_INFO, APN_INFO, DEVICES_LOAD = 1, 2, 16, 17, 19, 20, 21
RESET, DR_STATUS_CHECK, EXT_USB_PATH, WDG_RESET, BT_PATH, FW_UPDATE, GPS = 23, 25, 26, 29, 30, 31, 32
MAX_FRAME = 1024  # longer than any request the program sends (the user-server record is the longest)

state = {
    "tech": "LTE", "carrier": "SKTelecom", "phone": "01012345678", "imsi": "450050123456789",
    "rssi": "-67", "apn": "lte.sktelecom.com", "gpsModel": "ZED-F9R", "dr": "1",
    "mcu": "STM32F407", "lte": "LM5-0001234", "usim": "8982050012345678901", "bt": "BT-00:11:22",
    "lteFw": "LE1.0.3", "sysFw": "1.29", "buildDate": "2026-07-01", "extUsbPath": "LTE",
    "imei": "356789012345678", "btPath": "GPS",
    "ntrip": ["", "", "", "", ""],  # host, port, user, password, mount
    "user": ["1", "", "", "", "", "", "", "", "", ""],  # mode, ip, port, reqType, request, response, proxyHex, nmeaHex, id, interval
}


def xor_of(body):
    xor = 0
    for b in body:
        xor ^= b
    return xor


def frame(cmd, payload=b""):
    body = bytes([cmd]) + payload
    return bytes([0xAA, len(body) & 0xFF, len(body) >> 8]) + body + bytes([xor_of(body), 0x55])


def ack(cmd, ok=True):
    return frame(ACK if ok else NACK, (b"ACK," if ok else b"NAK,") + bytes([cmd]))


def text(cmd, fields):
    return frame(cmd, ",".join(fields).encode())


def unescape(data):
    out, i = bytearray(), 0
    while i < len(data):
        if data[i] == 0x5C and i + 1 < len(data):
            out.append(data[i + 1] ^ 0x5C)
            i += 2
        else:
            out.append(data[i])
            i += 1
    return bytes(out)


def hex_byte(field):
    try:
        return int(field.strip() or "0", 16) & 0xFF
    except ValueError:
        return 0


def server_info(payload):
    f = payload.decode("latin1").split(",")
    if f == ["0"]:
        n = state["ntrip"]
        return text(SERVER_INFO, ["0", n[0], n[1], n[2], n[4]])
    if f == ["1"]:
        u = state["user"]
        mode = u[0]
        kind = mode if mode in ("2", "3") else u[3] or "0"
        gnss = hex_byte(u[6]) | hex_byte(u[7]) << 8
        return text(SERVER_INFO, ["1", u[1], u[2], kind, u[4], u[5], str(gnss), u[8], u[9]])
    if f[0] == "0" and len(f) == 6:
        if f[2] and not f[2].isdigit():
            return ack(SERVER_INFO, False)
        state["ntrip"] = f[1:6]
        return ack(SERVER_INFO)
    if f[0] in ("1", "2", "3"):
        state["user"] = (f + [""] * 10)[:10]
        return ack(SERVER_INFO)
    return b""


def answer(cmd, payload):
    """The reply to one request, and whether the modem goes to DFU mode after it."""
    s = state
    if cmd == 0 and not payload:
        return frame(LOGIN_INFO, b"LOGIN," + s["imei"].encode()), False
    if cmd == LTE_INFO:
        return text(LTE_INFO, [s[k] for k in ("tech", "carrier", "phone", "imsi", "rssi", "apn", "gpsModel", "dr")]), False
    if cmd == APN_INFO:
        if not payload:
            return ack(cmd, False), False
        s["apn"] = payload.decode("latin1")
        return ack(cmd), False
    if cmd == DR_STATUS_CHECK:
        s["dr"] = payload.decode("latin1")
        return ack(cmd), False
    if cmd in (RESET, WDG_RESET):
        return ack(cmd), False
    if cmd == DEVICES_LOAD:
        keys = ("mcu", "lte", "usim", "bt", "lteFw", "sysFw", "buildDate", "extUsbPath", "imei", "btPath")
        return text(DEVICES_LOAD, [s[k] for k in keys]), False
    if cmd in (EXT_USB_PATH, BT_PATH):
        path = payload.decode("latin1")
        if path not in ("LTE", "GPS"):
            return ack(cmd, False), False
        s["extUsbPath" if cmd == EXT_USB_PATH else "btPath"] = path
        return ack(cmd), False
    if cmd == SERVER_INFO:
        return server_info(payload), False
    if cmd == FW_UPDATE:
        return ack(cmd), True
    if cmd == GPS:
        ubx = unescape(payload)
        at = ubx.find(b"\xb5\x62")
        if at < 0 or at + 4 > len(ubx):
            return b"", False
        body = bytes([0x05, 0x01, 0x02, 0x00, ubx[at + 2], ubx[at + 3]])
        ck_a = ck_b = 0
        for b in body:
            ck_a = (ck_a + b) & 0xFF
            ck_b = (ck_b + ck_a) & 0xFF
        return frame(GPS, b"\xb5\x62" + body + bytes([ck_a, ck_b])), False
    return b"", False


def requests(buf):
    """Takes the complete frames off the front of buf; anything before an AA is skipped."""
    while True:
        start = buf.find(b"\xaa")
        if start < 0:
            del buf[:]
            return
        del buf[:start]
        if len(buf) < 3:
            return
        length = buf[1] | buf[2] << 8
        if length > MAX_FRAME:
            del buf[:1]
            continue
        if len(buf) < length + 5:
            return
        body = bytes(buf[3:3 + length])
        if buf[3 + length] != xor_of(body) or buf[4 + length] != 0x55:
            del buf[:1]
            continue
        del buf[:length + 5]
        yield (body[0] if body else 0), body[1:]  # the beacon is an empty frame


def link_pty(link):
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    return master, slave


def dfu_mode(link, master, slave):
    os.remove(link)
    os.close(master)
    os.close(slave)
    folder = os.environ.get("DFU_DEVICES")
    if not folder:
        return
    os.makedirs(folder, exist_ok=True)
    device = os.path.join(folder, "modem-dfu")
    open(device, "wb").close()
    print("modem: in DFU mode as", device, flush=True)
    while os.path.exists(device):
        time.sleep(0.2)


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
    while True:
        master, slave = link_pty(link)
        print("modem: on", link, flush=True)
        buf = bytearray()
        to_dfu = False
        while not to_dfu:
            buf += os.read(master, 4096)
            for cmd, payload in requests(buf):
                print("modem: request", cmd, payload.hex(), flush=True)
                reply, dfu = answer(cmd, payload)
                to_dfu = to_dfu or dfu
                if reply:
                    os.write(master, reply)
        time.sleep(0.5)
        dfu_mode(link, master, slave)


if __name__ == "__main__":
    main()
