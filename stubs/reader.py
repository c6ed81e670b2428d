#!/usr/bin/env python3
"""Stand-in for the CalroRia serial RFID reader (a device: not part of the product, not rebuilt).

Opens a pseudo-terminal, links it under the serial-port name it is given and answers the frames
that MFICReader and QuadTagReader send, from its own memory, kept for its run: a reader
EEPROM, stored keys and one card, label or tag of each kind in its field.

    reader.py mfic|qt PORTNAME

mfic: ICODE/Mifare reader; status byte 0x80 = valid, 0x02 = card OK, 0x04 = Rx OK.
qt:   Quad Tag reader; status byte 0xC0 = valid, 0x02 = tag OK, 0x04 = Rx OK.
Mono's SerialPort needs modem lines on the pty: run the program with LD_PRELOAD=modemlines.so.
"""
import os
import select
import signal
import sys
import tty

RESET_MAGIC = b'U\xaa'


class Reader:
    """The commands every reader takes (the base Reader): status, message, program, factory reset."""

    def common(self, f):
        cmd = bytes(f[:1])
        if cmd == b'z':
            return self.message
        if cmd == b'P':
            self.eeprom[f[1]] = f[2]
        elif cmd == b'F':
            if f[1:3] == RESET_MAGIC:
                self.factory_reset()
        elif cmd != b'S':
            return None
        return bytes([self.ok])


class MficReader(Reader):
    """ICODE/Mifare reader; EEPROM location 3 holds the reader type (0 Mifare, 1 ICODE)."""
    message = b'CalroRia MFIC reader stand-in'
    ok, fail = 0x86, 0x84

    def __init__(self):
        self.factory_reset()
        self.mifare_uid = bytes.fromhex('04A1B2C3D4E5F6')
        self.mifare = [bytearray(16) for _ in range(64)]
        self.mifare[0][:7] = self.mifare_uid
        for trailer in range(3, 64, 4):
            self.mifare[trailer][:] = b'\xff' * 6 + bytes.fromhex('FF078069') + b'\xff' * 6
        self.icode_uid = bytes.fromhex('E004010012345678')
        self.icode = [bytearray(4) for _ in range(28)]

    def factory_reset(self):
        self.eeprom = bytearray(256)
        self.keys = [b'\xff' * 6 for _ in range(32)]

    def icode_mode(self):
        return self.eeprom[3] == 1

    def length(self, cmd):
        icode = self.icode_mode()
        return {'S': 1, 'U': 1, 'z': 1, 'P': 3, 'F': 3, 'K': 8, 'R': (3, 10)[icode],
                'W': (19, 14)[icode]}.get(chr(cmd))

    def authenticated(self, block, key_byte):
        """The stored key named by the frame must match the sector trailer's key A or B."""
        trailer = self.mifare[block // 4 * 4 + 3]
        card_key = trailer[10:16] if key_byte & 0x80 else trailer[0:6]
        return self.keys[key_byte & 0x1F] == bytes(card_key)

    def answer(self, f):
        cmd = bytes(f[:1])
        if cmd == b'K':
            self.keys[f[1] & 0x1F] = bytes(f[2:8])
            return bytes([self.ok])
        if cmd == b'U':
            return bytes([self.ok]) + (self.icode_uid if self.icode_mode() else self.mifare_uid)
        block = f[1]
        if self.icode_mode():
            if bytes(f[2:10]) != self.icode_uid or block >= len(self.icode):
                return bytes([self.fail])
            if cmd == b'W':
                self.icode[block][:] = f[10:14]
                return bytes([self.ok])
            return bytes([self.ok]) + self.icode[block]
        if block >= len(self.mifare) or not self.authenticated(block, f[2]):
            return bytes([self.fail])
        if cmd == b'W':
            self.mifare[block][:] = f[3:19]
            return bytes([self.ok])
        return bytes([self.ok]) + self.mifare[block]


class QuadTagReader(Reader):
    """Quad Tag reader; 'v' picks the tag type (1 Hitag 2, 2 Hitag 1/S, 3 EM400x or MC200) and
    EEPROM location 16 picks EM400x (1) or MC200 (0)."""
    message = b'CalroRia Quad Tag reader stand-in'
    ok, fail = 0xC6, 0xC4

    def __init__(self):
        self.factory_reset()
        self.tags = {
            'hitag1s': [bytearray(4) for _ in range(64)],
            'hitag2': [bytearray(4) for _ in range(8)],
            'em400x': [bytearray.fromhex('1A2B3C4D')],
            'mc200': [bytearray.fromhex('00C0FFEE')],
        }

    def factory_reset(self):
        self.eeprom = bytearray(256)
        self.reader_type = 2

    def tag(self):
        if self.reader_type == 3:
            return 'em400x' if self.eeprom[16] == 1 else 'mc200'
        return {1: 'hitag2', 2: 'hitag1s'}.get(self.reader_type)

    def length(self, cmd):
        return {'S': 1, 'z': 1, 'v': 2, 'R': 2, 'P': 3, 'F': 3, 'W': 6}.get(chr(cmd))

    def answer(self, f):
        cmd = bytes(f[:1])
        if cmd == b'v':
            self.reader_type = f[1]
            return bytes([self.ok])
        pages = self.tags.get(self.tag(), [])
        page = f[1]
        if page >= len(pages) or (cmd == b'W' and not self.tag().startswith('hitag')):
            return bytes([self.fail])
        if cmd == b'W':
            pages[page][:] = f[2:6]
            return bytes([self.ok])
        return bytes(pages[page]) + bytes([self.ok])


def serve(reader, master):
    while True:
        first = os.read(master, 1)
        want = reader.length(first[0])
        if want is None:
            continue
        frame = bytearray(first)
        while len(frame) < want and select.select([master], [], [], 0.5)[0]:
            frame += os.read(master, want - len(frame))
        if len(frame) == want:
            os.write(master, reader.common(frame) or reader.answer(frame))


def main():
    if len(sys.argv) != 3 or sys.argv[1] not in ('mfic', 'qt'):
        sys.exit(__doc__)
    link = sys.argv[2]
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        serve(MficReader() if sys.argv[1] == 'mfic' else QuadTagReader(), master)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
