#!/usr/bin/env bash
# Builds the program and runs the tests: starts an Xvfb display and the throw-away database, stops both at the end.
set -euo pipefail
cd "$(dirname "$0")/.."
Xvfb :97 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null || true; bash db/start-test-db.sh stop || true' EXIT
bash db/start-test-db.sh
DISPLAY=:97 dotnet test tests/stockChartUser.Tests --nologo
