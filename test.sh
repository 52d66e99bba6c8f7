#!/bin/bash
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil xvfb xauth
fi
baza=$(mktemp -u /tmp/novosti-XXXXXX.db)
dotnet run --project stubs/SqlServer -- db/novosti.sql "$baza" & stub=$!
trap 'kill $stub 2>/dev/null; rm -f "$baza"' EXIT
timeout 60 bash -c 'until (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 1; done'
timeout 1200 xvfb-run -a -s "-screen 0 1024x768x24" dotnet test tests
