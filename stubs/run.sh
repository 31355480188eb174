#!/bin/bash
# Starts what a run on this machine needs, all on 127.0.0.1, then the given command, or with
# none the board stand-in (board.py, its arguments from BOARD_ARGS) and the program itself:
#   - Debian's pyftpdlib FTP server (user ftp, password ftp, port 2121) over sample files;
#   - camera.py, the cameras' RTSP stand-in on 127.0.0.1:8554, whose streams Debian's VLC sends
#     from a clip that ffmpeg makes here.
# The program runs in stubs/, so it reads stubs/config.ini and writes its log to stubs/log/.
set -u
here=$(cd "$(dirname "$0")" && pwd)
work=$(mktemp -d)
chmod 755 "$work"
pids=()
cleanup() { kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$work"; }
trap cleanup EXIT

for d in radar guidence video log; do
    mkdir -p "$work/ftp/$d"
    echo "$d sample data written $(date '+%F %T')" > "$work/ftp/$d/$d-sample.txt"
done
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u ftp -P ftp -d "$work/ftp" > "$work/ftp.log" 2>&1 &
pids+=($!)

ffmpeg -loglevel error -f lavfi -i testsrc=size=1920x1080:rate=25 -t 10 -c:v libx264 -preset ultrafast -pix_fmt yuv420p "$work/clip.mp4"
/usr/bin/python3 "$here/camera.py" "$work/clip.mp4" &
pids+=($!)
sleep 1

if [ $# -gt 0 ]; then
    "$@"
    exit $?
fi
/usr/bin/python3 "$here/board.py" ${BOARD_ARGS:-} &
pids+=($!)
cd "$here" && MONO_IOMAP=all mono "$here/../src/bin/Release/net48/ObstacleDetection.exe"
