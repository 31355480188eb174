#!/usr/bin/python3
"""Stand-in for the rig's boards (a device stand-in, not the boards' software).

Speaks the program's UDP framing: '$', a reserved byte, the body length as little-endian
ushort, then a MessagePack array [[sender, receiver, msgid, seq, timestamp], fields...].
Every second each board sends a heartbeat (id 1) from its own socket, and the power board
(0x0500) its working-status word (id 0x30) with the nine load figures. Parameter setting
(id 50) and time check (id 54) are answered from the board they were sent to; a power
command (id 70) sets or clears that device's power bit in the status word and is answered
with the power state (id 0x37). Ports 8666, 8667 and 8668 on 127.0.0.1 stand for the
master, slave and power boards. Every command received is printed on one line.
"""
import argparse, msgpack, select, socket, struct, time

BOARDS = {0x0500: "power", 0x0101: "video1", 0x0102: "video2", 0x0200: "arm", 0x0210: "arm-mvb"}
LISTEN = {8666: "master/power", 8667: "slave", 8668: "master-control"}
POWER_BITS = {1: 0x2000, 2: 0x4000, 3: 0x8000}      # Dev_Id -> bit of the status word
POWER_STATE = {1: 0x1, 2: 0x4, 3: 0x2}              # Dev_Id -> bit of the power state (id 0x37)
NAMES = {1: "heartbeat", 2: "master control", 5: "calibration", 50: "set param", 54: "time check", 70: "power"}


def frame(body):
    return b"$\x00" + struct.pack("<H", len(body)) + body


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=8600, help="the program's UDP port")
    ap.add_argument("--status", type=lambda v: int(v, 0), default=0xFFFFFF, help="working-status word")
    ap.add_argument("--loads", type=int, nargs=9, default=[4567, 3210, 5000, 1234, 2345, 3456, 6543, 5432, 4321],
                    help="X86, video 1 and video 2 CPU/GPU/RAM in hundredths of a percent")
    ap.add_argument("--heart", action="append", default=[],
                    help="BOARD=STATUS, the moduleStatus of a board's heartbeat, e.g. 0x0101=0")
    args = ap.parse_args()
    heart = {0x0500: 0, 0x0101: 0, 0x0102: 0, 0x0200: 0x38, 0x0210: 0}
    for item in args.heart:
        board, value = item.split("=")
        heart[int(board, 0)] = int(value, 0)
    status = args.status
    program = (args.host, args.port)
    seq = [0]

    def send(sock, sender, receiver, msgid, *fields, to=program):
        seq[0] = (seq[0] + 1) & 0xFFFF
        hdr = [sender, receiver, msgid, seq[0], int(time.time() * 1e6)]
        sock.sendto(frame(msgpack.packb([hdr, *fields])), to)

    boards = {}
    for no in BOARDS:
        s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        s.bind(("127.0.0.1", 0))
        boards[no] = s
    listeners = {}
    for port in LISTEN:
        s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        s.bind(("127.0.0.1", port))
        listeners[port] = s
    owner = {s: no for no, s in boards.items()}
    owner.update({s: port for port, s in listeners.items()})
    print("boards on", {BOARDS[n]: s.getsockname()[1] for n, s in boards.items()}, "sending to", program, flush=True)

    next_tick = 0.0
    while True:
        now = time.time()
        if now >= next_tick:
            next_tick = now + 1.0
            for no, s in boards.items():
                send(s, no, 0x0100, 1, heart[no], 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0)
            send(boards[0x0500], 0x0500, 0x0100, 0x30, status, *args.loads)
        ready, _, _ = select.select(list(owner), [], [], max(0.0, next_tick - time.time()))
        for s in ready:
            data, peer = s.recvfrom(65536)
            if len(data) < 4 or data[0:1] != b"$":
                print("bad frame from", peer, data[:8].hex(), flush=True)
                continue
            msg = msgpack.unpackb(data[4:4 + struct.unpack("<H", data[2:4])[0]], strict_map_key=False)
            hdr, fields = msg[0], msg[1:]
            msgid = hdr[2]
            where = LISTEN.get(owner[s]) or BOARDS[owner[s]]
            print("%s got %s (id %d) from 0x%04x to 0x%04x seq %d: %s" % (
                where, NAMES.get(msgid, "message"), msgid, hdr[0], hdr[1], hdr[3], fields), flush=True)
            if msgid == 50 and s in boards.values():
                send(s, owner[s], hdr[0], 51, 1, to=peer)
            elif msgid == 54 and s in boards.values():
                send(s, owner[s], hdr[0], 54, 1, to=peer)
            elif msgid == 70:
                dev, on = fields[0], fields[1]
                bit = POWER_BITS.get(dev, 0)
                status = (status | bit) if on else (status & ~bit)
                state = sum(v for d, v in POWER_STATE.items() if status & POWER_BITS[d])
                send(boards[0x0500], 0x0500, hdr[0], 0x37, state)
                print("power: device %d %s, status word 0x%06x" % (dev, "on" if on else "off", status), flush=True)


if __name__ == "__main__":
    main()
