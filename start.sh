#!/usr/bin/env bash
# Starts VR_Start as a user would: from a distribution folder (run/dist, made anew unless --keep is
# given) with no argument, with the stand-ins of stubs/ running: the API server, the SMTP server,
# the Windows DLLs (through run/home/.mono/config) and control.exe on PATH. In Xvfb (:99) when
# there is no display. Returns when the launcher and the copy that it restarts have ended.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
run="$top/run"
dist="$run/dist"
home="$run/home"
port=18080

"$top/build.sh" --no-test

if [ "${1:-}" != "--keep" ] || [ ! -d "$dist" ]; then
    rm -rf "$dist" "$home" "$run/api" "$run/smtp"
    cp -r "$top/src/bin/Release/net48" "$dist"
    cp "$top/stubs/7za.exe" "$dist/Exhibition/"
    sed -i "s|https://vr.vendor.example|http://127.0.0.1:$port|" "$dist/Exhibition/VR_Start.ini" "$dist/Exhibition/version.json"
    printf 'Background_Loading=ON\r\nsmtp_host=localhost\r\n' >> "$dist/Exhibition/VR_Start.ini"
fi
mkdir -p "$home/.mono"
sed "s|@WINAPI@|$run/libwinapi.so|g" "$top/stubs/mono-config.xml" > "$home/.mono/config"
export HOME="$home"
export PATH="$top/stubs/path:$PATH"

pids=()
cleanup() {
    for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
}
trap cleanup EXIT

python3 "$top/stubs/api_server.py" --ini "$dist/Exhibition/VR_Start.ini" --workdir "$run/api" &
pids+=($!)
python3 "$top/stubs/smtp_server.py" --workdir "$run/smtp" &
pids+=($!)
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids+=($!)
    export DISPLAY=:99
fi
for _ in $(seq 100); do
    [ -f "$run/smtp/cert.pem" ] && [ -s "$run/api/download/version.json" ] && break
    sleep 0.1
done
cert-sync --quiet --user "$run/smtp/cert.pem"

cd "$dist"
mono VR_Start.exe
# FormStart has restarted the copy in the local app-data folder; wait for it to end.
while pgrep -f "$home/.local/share/VR_Start/VR_Start.exe" >/dev/null; do
    sleep 1
done
