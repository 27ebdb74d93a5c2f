#!/usr/bin/env bash
# ./run.sh install  installs what the application needs on this machine (apt, npm) and builds it.
# ./run.sh start    starts it on http://127.0.0.1:$PORT (8090 unless PORT is set): nginx in front of
#                   fastcgi-mono-server4 (on PORT + 1000), and the web console gateway's stand-in at ProxyServerUrl.
# ./run.sh test     installs, then runs the tests (they start the application themselves).
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)

case "${1:-start}" in
install)
    packages="mono-devel mono-fastcgi-server4 nginx-light libjs-mootools"
    dpkg -s $packages >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
    (cd "$root" && npm install --no-audit --no-fund)
    dotnet build "$root/src/BRARENEX.Web.csproj"
    ;;
start)
    port=${PORT:-8090}
    run="$root/.run/$port"
    mkdir -p "$run/tmp"
    cat > "$run/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_body_temp_path $run/tmp/body;
    fastcgi_temp_path $run/tmp/fastcgi;
    proxy_temp_path $run/tmp/proxy;
    uwsgi_temp_path $run/tmp/uwsgi;
    scgi_temp_path $run/tmp/scgi;
    server {
        listen 127.0.0.1:$port;
        root $root/src;
        location /lib/ { alias $root/node_modules/; }
        location /Scripts/ { }
        location = /Scripts/freerdp/js/mootools.js { alias /usr/share/javascript/mootools/mootools-core.min.js; }
        location /Scripts/freerdp/ { alias $root/stubs/freerdp/; }
        location /Content/freerdp/ { alias $root/stubs/freerdp/; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((port + 1000));
        }
    }
}
CONF
    trap 'kill $(jobs -p) 2>/dev/null' EXIT
    trap 'exit 0' INT TERM
    node "$root/stubs/wsgate/gateway.js" "$(sed -n 's/.*key="ProxyServerUrl" value="\([^"]*\)".*/\1/p' "$root/src/Web.config")" &
    fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:$((port + 1000)) &
    nginx -c "$run/nginx.conf" &
    echo "Serving on http://127.0.0.1:$port/ : sign in at /signin/1 (host) or /signin/2 (client), then open /vm/VirtualMachineDashboard/1"
    wait
    ;;
test)
    "$0" install
    dotnet test "$root/tests"
    ;;
esac
