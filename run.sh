#!/usr/bin/env bash
# Starts the page at http://127.0.0.1:8080/: nginx in front of fastcgi-mono-server4.
set -e
cd "$(dirname "$0")"
if ! type fastcgi-mono-server4 mcs nginx > /dev/null 2>&1; then
    apt-get update && apt-get install -y mono-devel mono-fastcgi-server4 nginx-light
fi
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD"/src/ /socket=tcp:127.0.0.1:9000 & mono=$!
nginx -p "$PWD" -c nginx.conf & web=$!
trap 'kill $mono $web' EXIT
wait
