#!/usr/bin/env bash
# Builds VR_Start, its tests and the Windows stand-in (run/libwinapi.so), then runs the tests under
# Mono, in Xvfb when there is no display, and prints "N passed, N failed". With --no-test it only
# builds VR_Start and the stand-in.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
run="$top/run"
mkdir -p "$run"
dotnet build "$top/src/VR_Start.csproj" -c Release -nologo -v q
gcc -shared -fPIC -O2 -Wall -o "$run/libwinapi.so" "$top/stubs/winapi.c" -lpthread
if [ "${1:-}" = "--no-test" ]; then
    exit 0
fi
dotnet build "$top/tests/VR_Start.Tests.csproj" -c Release -nologo -v q

# The tests' own HOME, whose .mono/config points the P/Invokes at the stand-in.
home="$run/test-home"
rm -rf "$home"
mkdir -p "$home/.mono"
sed "s|@WINAPI@|$run/libwinapi.so|g" "$top/stubs/mono-config.xml" > "$home/.mono/config"

out="$top/tests/bin/Release/net48"
cmd=(mono "$out/xunit.console.exe" "$out/VR_Start.Tests.dll" -noappdomain -parallel none -xml "$run/tests.xml")
if [ -z "${DISPLAY:-}" ]; then
    cmd=(xvfb-run -a -s "-screen 0 1280x1024x24" "${cmd[@]}")
fi
rm -f "$run/tests.xml"
set +e
HOME="$home" PATH="$top/stubs/path:$PATH" "${cmd[@]}"
rc=$?
set -e
python3 - "$run/tests.xml" "$rc" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    total, passed, failed = int(a.get("total")), int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0))
except (OSError, ET.ParseError, AttributeError):
    total, passed, failed = 0, 0, 1
print("%d passed, %d failed" % (passed, failed))
sys.exit(1 if failed or total == 0 or sys.argv[2] != "0" else 0)
PY
