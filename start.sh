#!/usr/bin/env bash
# Serves the built site on http://127.0.0.1:PORT/ (nginx in front of fastcgi-mono-server4) until stopped.
# Usage: bash start.sh [PORT, default 8080] [site folder, default src]. Build first: dotnet build src.
# The database App_Data/clickIn.db is made from App_Data/clickIn.sql when it is missing.
set -eu
port=${1:-8080}
site=$(cd "${2:-$(dirname "$0")/src}" && pwd)
mkdir -p "$site/App_Data" "$site/Content/images" "$site/Content/video"
[ -f "$site/App_Data/clickIn.db" ] || sqlite3 "$site/App_Data/clickIn.db" < "$site/App_Data/clickIn.sql"
run=$(mktemp -d) && chmod 755 "$run"
cat > "$run/nginx.conf" <<EOF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_max_body_size 50m;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1));
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
EOF
fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:$((port + 1)) &
trap 'kill $! 2>/dev/null' EXIT
echo "The site: http://127.0.0.1:$port/"
nginx -c "$run/nginx.conf" -p "$run" -g 'daemon off;'
