#!/usr/bin/env bash
# Installs what the build and the tests need (Debian packages; NuGet packages come with the restore),
# builds the solution and runs the tests. Ends with one line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
packages="aapt android-framework-res lighttpd lighttpd-mod-webdav python3-pyftpdlib"
missing=""
for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null || exit 1
fi
dotnet build AirComix.sln -nologo -v q || exit 1
out=$(mktemp)
dotnet test AirComix.sln --no-build -nologo 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
awk '/^(Passed|Failed)!/ { for (i = 1; i <= NF; i++) { if ($i == "Failed:") f += $(i+1); if ($i == "Passed:") p += $(i+1) } }
     END { printf "tests: %d passed, %d failed\n", p + 0, f + 0 }' FS='[ ,]+' "$out"
rm -f "$out"
exit $status
