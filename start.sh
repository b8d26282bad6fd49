#!/usr/bin/env bash
# Builds the site, makes its database from App_Data/Transactions.sql when it is missing, and serves
# it with fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT (default 8080) until Ctrl-C.
# SITE names a copy of src/ to serve instead (the tests serve a copy with a fresh database).
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
site=$(cd "${SITE:-$root/src}" && pwd)
port=${PORT:-8080}
dotnet build "$root/src/Transactions.csproj" -nologo -v quiet -p:OutDir="$site/bin/"
[ -f "$site/App_Data/Transactions.db" ] || sqlite3 "$site/App_Data/Transactions.db" < "$site/App_Data/Transactions.sql"
mkdir -p "$site/Uploads"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
user $(id -un);
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_index Login.aspx;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fastcgi.sock" &
fastcgi=$!
nginx -c "$run/nginx.conf" &
web=$!
trap 'kill $web $fastcgi 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$port/Login.aspx"
wait -n
