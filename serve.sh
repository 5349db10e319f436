#!/usr/bin/env bash
# Serves the web root src/ at http://127.0.0.1:PORT/Reports/ (PORT defaults to 8080):
# mono-fastcgi-server4 on PORT+1 behind nginx on PORT. Build first (see README).
set -eu
port=${1:-8080}
root=$(cd "$(dirname "$0")" && pwd)
run=$(mktemp -d)
sed -e "s/FASTCGI_PORT/$((port + 1))/" -e "s/PORT/$port/" "$root/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/Reports:"$root/src" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -p "$run" -c "$run/nginx.conf" -e stderr -g 'daemon off;' &
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"; exit' INT TERM
wait
