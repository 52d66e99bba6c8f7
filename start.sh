#!/bin/bash
set -e
cd "$(dirname "$0")"
dotnet build -v q src
dotnet run --project stubs/SqlServer -- db/novosti.sql novosti.db & stub=$!
trap 'kill $stub' EXIT
timeout 60 bash -c 'until (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 1; done'
mono src/bin/Debug/net48/talreRix.exe
