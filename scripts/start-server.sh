#!/bin/bash
# Builds and starts the server obtezo as a service (mono-service, in the foreground) in run/obtezo,
# inside the network namespace "pos". The online platform's address points at this machine.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dir=$root/run/obtezo
dotnet build "$root/CommonClass/src/obtezo/obtezo.csproj" -o "$dir" -v q -nologo
cp /usr/lib/mono/4.5/mono-service.exe "$dir/"
. "$root/scripts/setcfg.sh"
setcfg "$dir/config/config.cfg" serverpath "http://127.0.0.1:${PLATFORM_PORT:-8088}/"
. "$root/scripts/netns.sh"
rm -f "$dir/obtezo.lock"
cd "$dir"
exec ip netns exec "$POS_NETNS" env MONO_IOMAP=all mono "$dir/mono-service.exe" -d:"$dir" -l:"$dir/obtezo.lock" obtezo.exe
