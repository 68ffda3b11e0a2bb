#!/usr/bin/env python3
"""Device stand-in for JalvoDex: plays a chip's boot loader on a pseudo-terminal. It is not the
real device and knows no chip: it only answers by a rules file.

usage: device.py LINK RULES [LOG]

Opens a pty pair in raw mode and links the slave at LINK (such as /dev/ttyUSB9, which Mono's
SerialPort.GetPortNames lists). Bytes followed by about 20 ms of silence make one message; each
message is written to LOG (default: standard output) as a line of hex, and answered from RULES:
lines of REQUEST=REPLY in hex (spaces allowed, '#' starts a comment); a REQUEST ending in '*'
matches as a prefix. A message that no rule matches is echoed. Stops on SIGTERM or Ctrl+C.
Mono needs ptyserial.so (beside this file) preloaded to open the pty as a serial port.
"""
import os
import pty
import select
import signal
import sys
import tty


def load_rules(path):
    rules = []
    with open(path) as f:
        for line in f:
            line = line.split('#')[0].replace(' ', '').strip().upper()
            if '=' in line:
                request, reply = line.split('=', 1)
                rules.append((request, bytes.fromhex(reply)))
    return rules


def answer(rules, message):
    text = message.hex().upper()
    for request, reply in rules:
        if text == request or (request.endswith('*') and text.startswith(request[:-1])):
            return reply
    return message


def main():
    link, rules = sys.argv[1], load_rules(sys.argv[2])
    log = open(sys.argv[3], 'a') if len(sys.argv) > 3 else sys.stdout
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        while True:
            select.select([master], [], [])
            message = b''
            while select.select([master], [], [], 0.02)[0]:
                message += os.read(master, 4096)
            log.write(message.hex(' ').upper() + '\n')
            log.flush()
            os.write(master, answer(rules, message))
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
