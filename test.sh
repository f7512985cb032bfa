#!/bin/bash
# Builds every part and the stand-ins into out/, then runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build All.sln -v q -nologo
XUNIT=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452)
set +e
MONO_IOMAP=all xvfb-run -a mono "$XUNIT/xunit.console.exe" out/Tests.dll -xml out/test-results.xml -parallel none -noshadow
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    r = ET.parse("out/test-results.xml").getroot().findall("assembly")
    print("%d passed, %d failed" % (sum(int(a.get("passed")) for a in r), sum(int(a.get("failed")) + int(a.get("errors", 0)) for a in r)))
except Exception:
    print("0 passed, 1 failed")
PY
exit $rc
