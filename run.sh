#!/usr/bin/env bash
# Builds, then serves the demo site (Demo/) at http://127.0.0.1:$PORT/Default.aspx (PORT defaults to 8080):
# fastcgi-mono-server4 on a socket in a folder of its own, nginx in front. Ctrl-C or TERM stops both.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
site=$(pwd)/Demo
dotnet build Enterprise.csproj -nologo -v quiet
run=$(mktemp -d /tmp/enterprise-site.XXXXXX)
sed -e "s|@USER@|$(id -un)|; s|@RUN@|$run|g; s|@PORT@|$PORT|; s|@SITE@|$site|" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fastcgi.socket" /printlog=False &
fastcgi=$!
nginx -p "$run" -c "$run/nginx.conf" -e "$run/error.log" &
front=$!
trap 'kill $fastcgi $front 2>/dev/null; wait' INT TERM EXIT
echo "Serving http://127.0.0.1:$PORT/Default.aspx (logs in $run)"
wait -n
