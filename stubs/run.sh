#!/bin/bash
# Runs CMD... against the stand-in servers of stubs/: the names of stubs/hosts resolve to this
# machine for CMD alone, and the update server is reached at 127.0.0.1.
here=$(cd "$(dirname "$0")" && pwd)
cd "$here/.."
dotnet build tests/ServerConnectionTester.Tests && dotnet build stubs || exit 1
dotnet stubs/bin/Debug/net10.0/Stubs.dll &
stub=$!
trap 'kill $stub' EXIT
for port in 443 5062 4433; do
    until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do
        kill -0 $stub || exit 1
        sleep 0.5
    done
done
cert-sync --user stubs/server.crt >/dev/null
run=(env LD_PRELOAD=libnss_wrapper.so NSS_WRAPPER_HOSTS="$here/hosts" UPDATE_SERVER_IP=127.0.0.1 "$@")
if [ -z "$DISPLAY" ]; then
    run=(xvfb-run -a "${run[@]}")
fi
"${run[@]}"
