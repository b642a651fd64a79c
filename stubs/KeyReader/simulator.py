#!/usr/bin/env python3
"""Stand-in for the key reader: speaks the reader's serial protocol on one end of a
pseudo-terminal pair and takes typed commands on its standard input.

Packets are 21 bytes: b'IDSTART', instr1, instr2 (project number), three key-id bytes low first,
key type, checksum (low byte of the sum of bytes 7..12), b'ID ENDE'.

Commands:
  key TYPE ID [PRJ] [crypto]   lay a key on the reader (TYPE: normal, master, semi or a number)
  erasing ID [HELD]            lay an erasing key; it reports the id it holds (0 for none)
  remove                       take the key away
  short | connect              the coil is shorted / connected again
  fail                         the next erase programming fails
  quit
"""
import os, select, sys, time, tty

TYPES = {'normal': 0, 'master': 1, 'erasing': 2, 'semi': 3, 'remove': 4}
KEY_REMOVED, PROGRAMMING_OK, PROGRAMMING_FAILED, COIL_SHORTED, COIL_CONNECTED = 0x81, 0x82, 0x83, 0x84, 0x85
FIRMWARE = (1, 0, 1)


def packet(instr1, instr2, key_id, key_type):
    body = bytes([instr1, instr2, key_id & 0xFF, (key_id >> 8) & 0xFF, (key_id >> 16) & 0xFF, key_type])
    return b'IDSTART' + body + bytes([sum(body) & 0xFF]) + b'ID ENDE'


class Reader:
    def __init__(self, fd):
        self.fd = fd
        self.command = []
        self.fail_next = False
        self.erasing = None  # [id, held id] of the erasing key on the reader

    def send(self, data):
        os.write(self.fd, data)

    def data(self, key_type, key_id, prj=0, crypto=False):
        self.send(packet(0x01 | (0x02 if crypto else 0), prj, key_id, key_type))

    def system(self, message):
        self.send(packet(message, 0, 0, 0))

    def received(self, data):
        print('received', data.hex(' '), flush=True)
        for byte in data:
            if self.command:
                self.command.append(byte)
                self.send(b'\xaa')
                if len(self.command) == 5:
                    self.programmed(self.command)
                    self.command = []
            elif byte == 0xEE:
                self.send(packet(0x80, 0xEE, FIRMWARE[0] | FIRMWARE[1] << 8 | FIRMWARE[2] << 16, 0))
            elif byte == 0xAE:
                self.command = [byte]
                self.send(b'\xaa')

    def programmed(self, command):
        key_id = command[1] | command[2] << 8 | command[3] << 16
        ok = (command[1] + command[2] + command[3]) & 0xFF == command[4] and not self.fail_next
        self.fail_next = False
        if ok and self.erasing:
            self.erasing[1] = key_id
        print('programmed' if ok else 'programming failed', key_id, flush=True)
        # Writing the erasing key takes the device a moment; the result follows the last acknowledgement.
        time.sleep(0.3)
        self.system(PROGRAMMING_OK if ok else PROGRAMMING_FAILED)

    def typed(self, line):
        words = line.split()
        if not words:
            return True
        cmd = words[0]
        if cmd == 'key':
            key_type = TYPES[words[1]] if words[1] in TYPES else int(words[1], 0)
            prj = int(words[3], 0) if len(words) > 3 else 0
            self.data(key_type, int(words[2], 0), prj, 'crypto' in words[4:])
        elif cmd == 'erasing':
            self.erasing = [int(words[1], 0), int(words[2], 0) if len(words) > 2 else 0]
            self.data(TYPES['erasing'], self.erasing[0])
            self.data(TYPES['remove'], self.erasing[1])
        elif cmd == 'remove':
            self.erasing = None
            self.system(KEY_REMOVED)
        elif cmd == 'short':
            self.system(COIL_SHORTED)
        elif cmd == 'connect':
            self.system(COIL_CONNECTED)
        elif cmd == 'fail':
            self.fail_next = True
        elif cmd == 'quit':
            return False
        else:
            print('unknown command', cmd, flush=True)
        return True


def main():
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    reader = Reader(fd)
    print('reader ready on', sys.argv[1], flush=True)
    while True:
        ready, _, _ = select.select([fd, sys.stdin], [], [])
        if fd in ready:
            reader.received(os.read(fd, 256))
        if sys.stdin in ready:
            line = sys.stdin.readline()
            if not line or not reader.typed(line):
                break


if __name__ == '__main__':
    main()
