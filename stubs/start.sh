#!/usr/bin/env bash
# Starts the program against the stand-ins of stubs/: builds it, starts the local stand-in servers on
# 127.0.0.1, points the program's settings at them, and shows the main window (under Xvfb when
# there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
port=${PORT:-18080}

dotnet build DesignCenter.sln -v:q -clp:NoSummary --nologo
out=005_DesignCenter/bin/Debug/net48
# The stand-in serves the main server on $port and each outside host on the next ports, in the
# order of MainServer's Program.Hosts.
at() { echo "http://127.0.0.1:$((port + $1))${2:-}"; }
cat > "$out/settings.local.config" <<CONFIG
<appSettings>
  <add key="mainServer" value="$(at 0 /)" />
  <add key="ossServer" value="$(at 0 /oss/)" />
  <add key="ucenter" value="$(at 1)" />
  <add key="ccCenter" value="$(at 2 /)" />
  <add key="profileCentre" value="$(at 3 /)" />
  <add key="payGateway" value="$(at 4 /api/pay/unifiedorder)" />
  <add key="commonApi" value="$(at 5 /)" />
  <add key="statsLogger" value="$(at 6 /)" />
  <add key="formulaLogger" value="$(at 7 /)" />
  <add key="mallApi" value="$(at 8 /)" />
  <add key="mallApiTest" value="$(at 8 /)" />
  <add key="opApi" value="$(at 9)" />
  <add key="opApiTest" value="$(at 9)" />
  <add key="ralmerel" value="$(at 10 /)" />
  <add key="colorCards" value="$(at 11 /)" />
  <add key="wechat" value="$(at 12 /api/)" />
  <add key="user" value="${USER_NAME:-admin}" />
</appSettings>
CONFIG

# Mono's file dialog opens where it last stood (kept in ~/.mono/mwf_config), often the Desktop, and
# first complains where the user has no Desktop folder.
mkdir -p "$HOME/Desktop"

mono stubs/MainServer/bin/Debug/net48/MainServer.exe "$port" stubs/MainServer/seed.json &
server=$!
trap 'kill $server' EXIT
sleep 1

if [ -n "${DISPLAY:-}" ]; then
    mono "$out/DesignCenter.exe"
else
    xvfb-run -a mono "$out/DesignCenter.exe"
fi
