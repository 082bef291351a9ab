#!/usr/bin/env bash
# Starts the program against the stand-ins of stubs/: builds it, starts the local main server on
# 127.0.0.1, points the program's settings at it, and shows the main window (under Xvfb when
# there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
port=${PORT:-18080}

dotnet build DesignCenter.sln -v:q -clp:NoSummary --nologo
out=005_DesignCenter/bin/Debug/net48
cat > "$out/settings.local.config" <<CONFIG
<appSettings>
  <add key="mainServer" value="http://127.0.0.1:$port/" />
  <add key="ucenter" value="http://127.0.0.1:$port" />
  <add key="user" value="${USER_NAME:-admin}" />
</appSettings>
CONFIG

mono stubs/MainServer/bin/Debug/net48/MainServer.exe "$port" stubs/MainServer/seed.json &
server=$!
trap 'kill $server' EXIT
sleep 1

if [ -n "${DISPLAY:-}" ]; then
    mono "$out/DesignCenter.exe"
else
    xvfb-run -a mono "$out/DesignCenter.exe"
fi
