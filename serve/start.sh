#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:$PORT/ (default 8080): Mono's FastCGI server
# behind nginx. Ctrl+C stops both.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
ROOT=$PWD/001_PelvaVelMvcApp/src
RUN=$(mktemp -d)
dotnet build PelvaVel.sln
sed -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@ROOT@|$ROOT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" \
    serve/nginx.conf > "$RUN/nginx.conf"
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FCGI_PORT &
FCGI=$!
nginx -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $NGINX $FCGI 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/"
wait
