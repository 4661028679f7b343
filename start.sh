#!/bin/bash
# Builds the site and serves it on http://127.0.0.1:$PORT/ (8080 unless told) through
# fastcgi-mono-server4 behind nginx. SITE names another copy of the site folder.
set -e
cd "$(dirname "$0")"
dotnet build src/PaintingGallery -nologo -v q
site=${SITE:-$PWD/src/PaintingGallery} port=${PORT:-8080}
mkdir -p $site/img
[ -f $site/App_Data/Database1.sqlite ] || sqlite3 $site/App_Data/Database1.sqlite < $site/App_Data/Database1.sql
run=$(mktemp -d)
cat > $run/nginx.conf <<END
pid nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_max_body_size 4m;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location ~ ^/(App_Data|bin)/ { return 404; }
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_pass 127.0.0.1:$((port + 1));
        }
    }
}
END
trap 'kill $(jobs -p); rm -rf $run' EXIT
fastcgi-mono-server4 /applications=/:$site /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -p $run -c nginx.conf -g 'daemon off;' &
wait -n
