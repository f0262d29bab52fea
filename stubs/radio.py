#!/usr/bin/env python3
"""Stand-in for the radio, a device that is not rebuilt here.

Opens a pseudo-terminal and links it as /dev/ttyUSB<N> (root is needed), so that the upgrade tool
lists it as a serial port. It answers the application-mode commands, one text line each way:
"ID?" -> "ID=<chip id>", "CID?" -> "CID=<client id>", "CID=<n>" -> "OK" (the client ID changes),
"ACT <id> <code>" -> refused (the radio's licence check: every code is refused), "BOOT" -> "OK",
after which the line is handed to lrzsz's rb, which stores the YModem firmware in --firmware-dir,
and the radio returns to application mode. It prints one line for each command it served.
"""
import argparse
import os
import pty
import signal
import subprocess
import sys
import tty


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--chip-id", default="1A2B3C4D", help="the chip ID, in hex")
    parser.add_argument("--client-id", type=int, default=1)
    parser.add_argument("--firmware-dir", default=".", help="where rb stores the firmware")
    parser.add_argument("--port", help="the link to make; default: the first free /dev/ttyUSB<N>")
    args = parser.parse_args()

    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = pty.openpty()
    tty.setraw(slave)
    port = args.port or next(p for p in ("/dev/ttyUSB%d" % n for n in range(64)) if not os.path.lexists(p))
    os.symlink(os.ttyname(slave), port)
    say("radio on %s, chip ID %s, client ID %d" % (port, args.chip_id, args.client_id))
    try:
        serve(master, args)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(port)


def say(line):
    print(line, flush=True)


def serve(master, args):
    client_id = args.client_id
    pending = b""
    while True:
        pending += os.read(master, 4096)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            command = line.decode("ascii", "replace").strip()
            if command == "ID?":
                answer = "ID=" + args.chip_id
            elif command == "CID?":
                answer = "CID=%d" % client_id
            elif command.startswith("CID="):
                client_id = int(command[4:])
                answer = "OK"
            elif command.startswith("ACT "):
                answer = "ERR activation code refused"
            elif command == "BOOT":
                os.write(master, b"OK\n")
                done = subprocess.run(["rb", "-y"], stdin=master, stdout=master, cwd=args.firmware_dir)
                say("BOOT -> OK, then rb stored the firmware in %s (exit %d)" % (args.firmware_dir, done.returncode))
                pending = b""
                continue
            else:
                answer = "ERR unknown command"
            os.write(master, (answer + "\n").encode("ascii"))
            say("%s -> %s" % (command, answer))


if __name__ == "__main__":
    sys.exit(main())
