#!/usr/bin/env python3
"""Stand-in for the GPS tracker on the serial line, which is not to be had here.

It opens a pseudo-terminal, links it under the port name the program opens (COM7 in the program's
folder: Mono opens a port name that is no device path as a file), and answers in the frames of
ClsGPSLogCOM:  '$' '$' | command | offset (4) | data length (2) | data | CRC-16/CCITT (2) | CR LF.
It answers the connection test and the device-info request with the device type it was started
with, reads and writes an 8 KiB settings memory that it keeps between requests (it starts with
TRACKER_ID in the GPRS block, as BCD digits with trailing F nibbles at 0x53), serves the log
records of a file in batches, and clears them on the clear-flash command (offset 0xC6).

Usage: tracker_standin.py LINK DEVICETYPE [LOGFILE]
  DEVICETYPE  a name of EnumDeviceTypeForMM, such as MVT800Jalneria, or its number
  LOGFILE     lines of  time(YYYY-MM-DD HH:MM:SS),lat,lng,speed,altitude,direction,event,valid,odometer
"""
import os, sys, tty, struct, calendar, time

TYPES = {'MT90EN': 1, 'MT90CH': 2, 'T1': 3, 'T1RFID': 4, 'MVT600': 5, 'MVT600A1': 6, 'MVT600A2': 7, 'T1YUENAN': 8,
         'TC68EN': 9, 'TC68CH': 10, 'MVT800Zalrotro': 11, 'MVT800Jalneria': 12, 'TC68SEN': 13, 'TC68SCN': 14}
TEST, DEVICE_INFO, READ, WRITE, COMMAND, READ_LOG, PAUSE, SWITCH, READ_OBD, READ_SPEEDLOG = range(1, 11)
BATCH = 10
IMEI = '353451040000001'
TRACKER_ID = '13912345678'


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) & 0xFFFF if crc & 0x8000 else (crc << 1) & 0xFFFF
    return crc


def frame(cmd, offset, data):
    body = struct.pack('>BIH', cmd, offset, len(data)) + data
    return b'$$' + body + struct.pack('>H', crc16(body)) + b'\r\n'


def record(line):
    t, lat, lng, speed, alt, direction, event, valid, odo = line.strip().split(',')
    secs = calendar.timegm(time.strptime(t, '%Y-%m-%d %H:%M:%S'))
    return struct.pack('>IiiHhhBBI', secs, round(float(lat) * 1e6), round(float(lng) * 1e6), round(float(speed) * 100),
                       int(alt), int(direction), int(event), int(valid), int(odo))


def main():
    link, devtype = sys.argv[1], sys.argv[2]
    code = TYPES[devtype] if devtype in TYPES else int(devtype)
    records = []
    if len(sys.argv) > 3:
        with open(sys.argv[3]) as f:
            records = [record(l) for l in f if l.strip()]
    memory = bytearray(8192)
    memory[0x53:0x5A] = bytes.fromhex(TRACKER_ID.ljust(14, 'F'))
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print('tracker stand-in on', os.ttyname(slave), 'as', link, flush=True)
    buf = b''
    while True:
        buf += os.read(master, 4096)
        while True:
            start = buf.find(b'$$')
            if start < 0 or len(buf) - start < 13:
                break
            buf = buf[start:]
            cmd, offset, length = struct.unpack('>BIH', buf[2:9])
            if len(buf) < length + 13:
                break
            data, crc, buf = buf[9:9 + length], struct.unpack('>H', buf[9 + length:11 + length])[0], buf[length + 13:]
            if crc != crc16(struct.pack('>BIH', cmd, offset, length) + data):
                continue
            print('command', cmd, 'offset', offset, 'data', data.hex(), flush=True)
            if cmd in (TEST, SWITCH, COMMAND, WRITE):
                if cmd == WRITE:
                    memory[offset:offset + len(data)] = data
                if cmd == COMMAND and offset == 0xC6:
                    records = []
                reply = b'\x01'
            elif cmd == DEVICE_INFO:
                n = len(records)
                reply = struct.pack('>HB6I', code, 80, 0, 100, 0, 100, n, 10000) + ('1.0,%s,%s,Tracker' % (IMEI, IMEI)).encode()
            elif cmd == READ:
                reply = bytes(memory[offset:offset + struct.unpack('>H', data)[0]])
            elif cmd in (READ_LOG, READ_OBD, READ_SPEEDLOG):
                batch = records[offset:offset + BATCH] if cmd == READ_LOG else []
                reply = struct.pack('>I', len(records) if cmd == READ_LOG else 0) + b''.join(batch)
            else:
                continue
            os.write(master, frame(cmd, offset, reply))


if __name__ == '__main__':
    main()
