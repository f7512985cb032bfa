#!/bin/bash
# Builds every part and the stand-ins into out/, then runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build All.sln -v q -nologo
XUNIT=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452)
set +e
# Mono's WinForms/libgdiplus now and then hangs or aborts the runner before it reports (no test
# fault shows in its output); such a run is cut off after 5 minutes, with a thread dump, and
# tried again, at most three times.
for attempt in 1 2 3; do
    rm -f out/test-results.xml
    MONO_IOMAP=all xvfb-run -a timeout -s QUIT -k 20 300 mono "$XUNIT/xunit.console.exe" out/Tests.dll -xml out/test-results.xml -parallel none -noshadow
    rc=$?
    [ -f out/test-results.xml ] && break
    echo "test runner stopped without a report (exit $rc), attempt $attempt"
done
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    r = ET.parse("out/test-results.xml").getroot().findall("assembly")
    print("%d passed, %d failed" % (sum(int(a.get("passed")) for a in r), sum(int(a.get("failed")) + int(a.get("errors", 0)) for a in r)))
except Exception:
    print("0 passed, 1 failed")
PY
exit $rc
