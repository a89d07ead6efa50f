#!/bin/bash
# Builds and starts the online platform's stand-in (stubs/platform) on 127.0.0.1:8088 inside the
# network namespace "pos"; its data is kept in run/platform/platform_data.json.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dir=$root/run/platform
dotnet build "$root/stubs/platform/platform.csproj" -o "$dir" -v q -nologo
. "$root/scripts/netns.sh"
cd "$dir"
exec ip netns exec "$POS_NETNS" mono "$dir/platform.exe" "${PLATFORM_PORT:-8088}" "" "$dir/platform_data.json"
