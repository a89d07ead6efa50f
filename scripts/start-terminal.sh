#!/bin/bash
# Builds and starts the terminal evdarix in run/evdarix, inside the network namespace "pos", on the
# X display in $DISPLAY (e.g. under Xvfb). Its server address and the online platform's address
# point at this machine. The stand-in for the base station's driver WX.exe is built beside it.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dir=$root/run/evdarix
dotnet build "$root/evdarix/src/evdarix/evdarix.csproj" -o "$dir" -v q -nologo
# the wireless-ordering base station's driver WX.exe: its stand-in (stubs/wx) beside the terminal
cc -o "$dir/WX.exe" "$root/stubs/wx/WX.c"
. "$root/scripts/setcfg.sh"
cfg="$dir/c:/rensanex/rensanex_obrotix_cy_config/sysconfig.txt"
grep -q "^serverip=" "$cfg" 2>/dev/null || setcfg "$cfg" serverip 127.0.0.1
grep -q "^serverport=" "$cfg" 2>/dev/null || setcfg "$cfg" serverport 10231
setcfg "$cfg" servertip 127.0.0.1
setcfg "$cfg" serverpath "http://127.0.0.1:8088/"
. "$root/scripts/netns.sh"
cd "$dir"
exec ip netns exec "$POS_NETNS" env MONO_IOMAP=all FONTCONFIG_FILE="$root/scripts/fonts.conf" DISPLAY="$DISPLAY" mono "$dir/evdarix.exe"
