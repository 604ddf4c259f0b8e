#!/bin/bash
# Starts the site: MariaDB (db/start.sh), fastcgi-mono-server4 on the site folder and nginx in front of it.
# The site is then at http://127.0.0.1:8080/ . Build first: dotnet build QuariVia.slnx
set -e
here=$(cd "$(dirname "$0")" && pwd)
site=$here/src
bash "$here/../db/start.sh"
pid=/tmp/quarivia-nginx/mono.pid
[ -f $pid ] && kill "$(cat $pid)" 2>/dev/null && tail --pid="$(cat $pid)" -f /dev/null || true
[ -f /tmp/quarivia-nginx/nginx.pid ] && kill "$(cat /tmp/quarivia-nginx/nginx.pid)" 2>/dev/null || true
mkdir -p /tmp/quarivia-nginx
sed "s|SITE_ROOT|$site|" "$here/nginx.conf" > /tmp/quarivia-nginx/nginx.conf
export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 > /tmp/quarivia-nginx/mono.log 2>&1 &
echo $! > $pid
nginx -c /tmp/quarivia-nginx/nginx.conf
for i in $(seq 1 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx && break
    sleep 1
done
echo "Site: http://127.0.0.1:8080/"
