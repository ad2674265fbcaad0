#!/usr/bin/env bash
# 以範例資料啟動看盤程式：建置程式與資料更新程式的替代品（stubs/），把範例資料寫在程式旁，
# 啟動拋棄式資料庫並載入範例資料列，stubs/ 放到 PATH 上（瀏覽器替代品），視窗關閉後停止資料庫。第一個參數是使用者名稱（預設 demo）。
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
dotnet build src --nologo -v q
dotnet build stubs/stockChartUserUpdate --nologo -v q
cd src/bin/Debug/net48
mono "$root/stubs/stockChartUserUpdate/bin/Debug/net48/stockChartUserUpdate.exe"
SAMPLE_SQL=$PWD/data/sample.sql bash "$root/db/start-test-db.sh"
trap 'bash "$root/db/start-test-db.sh" stop' EXIT
PATH="$root/stubs:$PATH" mono stockChartUser.exe "${1:-demo}"
