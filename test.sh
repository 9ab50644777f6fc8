#!/usr/bin/env bash
port=9123
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:$port >/dev/null 2>&1 &
pid=$!
for i in $(seq 60); do
    out=$(env -i REQUEST_METHOD=GET SCRIPT_NAME=/ZentatorCheckData.ashx SCRIPT_FILENAME=$PWD/ZentatorCheckData.ashx cgi-fcgi -bind -connect 127.0.0.1:$port 2>/dev/null | tr -d '\r')
    [ -n "$out" ] && break
    sleep 1
done
kill $pid
sid=$(sed -n 's/^Set-Cookie: ASP.NET_SessionId=\([^;]*\);.*/\1/p' <<<"$out")
if [ -n "$sid" ] && grep -qx 'Status: 200 OK' <<<"$out" && grep -qx 'Content-Type: text/xml' <<<"$out" &&
    [ "$(sed '1,/^$/d' <<<"$out")" = "<?xml version=\"1.0\"?>
<user error=\"0\" exoot=\"0\" sid=\"$sid\" />" ]; then
    echo "1 passed, 0 failed"
else
    echo "$out"
    echo "0 passed, 1 failed"
    exit 1
fi
