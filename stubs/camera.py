#!/usr/bin/python3
"""Stand-in for the rig's two cameras (a device stand-in): an RTSP front on 127.0.0.1.

Debian's libVLC has no live555, so its only RTSP client is the SAT>IP access, which wants the
stream as MPEG-TS over RTP to the client_port of its SETUP. This answers OPTIONS, DESCRIBE,
SETUP, PLAY, GET_PARAMETER and TEARDOWN for any path, and on PLAY starts Debian's VLC (cvlc,
as nobody: VLC refuses root) sending the clip in a loop to that port; the sender stops on
TEARDOWN or when the client's connection closes. Every request is printed on one line.
"""
import argparse, itertools, os, signal, socket, subprocess, sys, threading

sessions = itertools.count(1)
senders = set()


def serve(conn, clip):
    sender, client_port, session = None, None, "%08d" % next(sessions)
    buf = b""
    try:
        while True:
            while b"\r\n\r\n" not in buf:
                data = conn.recv(4096)
                if not data:
                    return
                buf += data
            head, buf = buf.split(b"\r\n\r\n", 1)
            lines = head.decode("latin-1").split("\r\n")
            method, url = lines[0].split()[:2]
            headers = {k.strip().lower(): v.strip() for k, v in (l.split(":", 1) for l in lines[1:] if ":" in l)}
            print("camera: %s %s" % (method, url), flush=True)
            extra, body = "", ""
            if method == "OPTIONS":
                extra = "Public: OPTIONS, DESCRIBE, SETUP, PLAY, GET_PARAMETER, TEARDOWN\r\n"
            elif method == "DESCRIBE":
                body = "v=0\r\no=- 0 0 IN IP4 127.0.0.1\r\ns=camera\r\nc=IN IP4 0.0.0.0\r\nt=0 0\r\nm=video 0 RTP/AVP 33\r\n"
                extra = "Content-Type: application/sdp\r\nContent-Base: %s\r\n" % url
            elif method == "SETUP":
                transport = headers.get("transport", "")
                client_port = int(transport.split("client_port=")[1].split("-")[0])
                extra = "Session: %s;timeout=60\r\nTransport: %s;server_port=%d-%d\r\ncom.ses.streamID: 1\r\n" % (
                    session, transport, client_port + 100, client_port + 101)
            elif method == "PLAY" and sender is None and client_port:
                sender = subprocess.Popen(
                    ["setpriv", "--reuid=nobody", "--regid=nogroup", "--clear-groups", "cvlc", "-q", clip, "--loop",
                     "--sout", "#rtp{dst=127.0.0.1,port=%d,mux=ts}" % client_port],
                    env=dict(os.environ, HOME="/tmp"), stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
                senders.add(sender)
                extra = "Session: %s\r\n" % session
            conn.sendall(("RTSP/1.0 200 OK\r\nCSeq: %s\r\n%sContent-Length: %d\r\n\r\n%s" % (
                headers.get("cseq", "0"), extra, len(body), body)).encode())
            if method == "TEARDOWN":
                return
    except (OSError, ValueError, IndexError) as e:
        print("camera: connection ended: %s" % e, flush=True)
    finally:
        if sender:
            sender.terminate()
            sender.wait()
            senders.discard(sender)
        conn.close()


def stop(*_):
    for sender in list(senders):
        sender.terminate()
    sys.exit(0)


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=8554)
    ap.add_argument("clip")
    args = ap.parse_args()
    signal.signal(signal.SIGTERM, stop)
    srv = socket.socket()
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind(("127.0.0.1", args.port))
    srv.listen(8)
    print("camera: rtsp://127.0.0.1:%d/ serving %s" % (args.port, args.clip), flush=True)
    while True:
        conn, _ = srv.accept()
        threading.Thread(target=serve, args=(conn, args.clip), daemon=True).start()


if __name__ == "__main__":
    main()
