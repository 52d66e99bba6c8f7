#!/bin/bash
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil xvfb
fi
baza=$(mktemp -u /tmp/novosti-XXXXXX.db)
Xvfb :97 -screen 0 1024x768x24 & xvfb=$!
dotnet run --project stubs/SqlServer -- db/novosti.sql "$baza" & stub=$!
trap 'kill $xvfb $stub 2>/dev/null; rm -f "$baza"' EXIT
timeout 60 bash -c 'until (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 1; done'
DISPLAY=:97 timeout 1200 dotnet test tests
