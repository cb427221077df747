#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (default 8080) until stopped: nginx hands every
# request to fastcgi-mono-server4, which runs the application folder src/.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}

dotnet build "$root/src" -nologo -v quiet >&2

run=$(mktemp -d)
chmod 755 "$run"
cat > "$run/nginx.conf" <<CONF
user $(id -un);
worker_processes 1;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    client_max_body_size 30m;
    server {
        listen 127.0.0.1:$port;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF

fastcgi-mono-server4 "/applications=/:$root/src/" "/socket=unix:$run/fastcgi.sock" &
fastcgi=$!
nginx -c "$run/nginx.conf" -p "$run" -e stderr -g 'daemon off;' &
web=$!
trap 'kill $fastcgi $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM

echo "http://127.0.0.1:$port/Admin/TicketsAdmin/AdminNewTicket"
wait
