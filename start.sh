#!/bin/bash
# Starts the web application: nginx on 127.0.0.1:$PORT (default 8080) serving the npm client
# libraries under /lib/ and passing every other request to fastcgi-mono-server4, which hosts the
# web root web/. Stops both when either ends or this script is stopped.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${PORT:-8080}
FCGI_PORT=$((PORT + 1000))
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<EOF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
  include /etc/nginx/mime.types;
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/web;
    location /lib/ { alias $ROOT/node_modules/; }
    location ~ ^/(App_Data|bin)/ { return 404; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
EOF
fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:$FCGI_PORT &
MONO=$!
nginx -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $MONO $NGINX 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/Plan/AddPlan"
wait -n
