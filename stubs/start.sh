#!/bin/sh
# Starts ElevatedRISInstaller against the stand-ins, as the ClickOnce installer would: serves stubs/bin/ris
# on 127.0.0.1:8080 as the deployment web server and passes the mode given (none = install).
# The machine it installs on is the folder $RIS_HOME (default /tmp/ris-home): Program Files, the
# all-users profile, the user's profile and the registry all lie there.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
home=${RIS_HOME:-/tmp/ris-home}
mkdir -p "$home/Program Files" "$home/AllUsers" "$home/.config" "$home/registry"
python3 -m http.server 8080 --bind 127.0.0.1 --directory "$top/stubs/bin" >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
sleep 1
export programfiles="$home/Program Files" ALLUSERSPROFILE="$home/AllUsers" HOME="$home" XDG_CONFIG_HOME="$home/.config"
export MONO_REGISTRY_PATH="$home/registry" MONO_IOMAP=all PATH="$top/stubs/bin:$PATH"
url=http://127.0.0.1:8080/ris/RISClientInstaller.application
mono "$top/src/bin/Debug/net48/ElevatedRISInstaller.exe" true "$url" "$url${1:+?mode=$1}"
