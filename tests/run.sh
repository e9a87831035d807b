#!/bin/bash
# Builds the program and the tests, starts the stand-ins, runs all tests under mono in Xvfb and prints
# "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build PDA.csproj -nologo -v q
dotnet build tests/PDA.Tests.csproj -nologo -v q
[ -f stubs/standins.sh ] && bash stubs/standins.sh start
cd tests/bin
rm -f results.xml
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe PDA.Tests.dll -xml results.xml -noshadow -parallel none "$@" || true
[ -f ../../stubs/standins.sh ] && bash ../../stubs/standins.sh stop
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    r = ET.parse('results.xml').getroot()
except Exception:
    print("0 passed, 1 failed"); sys.exit(1)
p = sum(int(a.get('passed', 0)) for a in r.iter('assembly'))
f = sum(int(a.get('failed', 0)) + int(a.get('errors', 0) or 0) for a in r.iter('assembly'))
print("%d passed, %d failed" % (p, f))
sys.exit(1 if f or not p else 0)
PY
