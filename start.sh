#!/bin/sh
# Starts the companion with its stand-ins (README, "Start"): builds if needed, prepares ./run from
# the sample data and serves the iQ web service stand-in on 127.0.0.1:${IQWS_PORT:-8731}.
# Delete ./run to start again from the sample data.
set -e
cd "$(dirname "$0")"
IQWS_PORT="${IQWS_PORT:-8731}"
dotnet build Companion.slnx --nologo -v q

if [ ! -f run/iqws/state.xml ]; then
    mkdir -p run/iqws/files
    cp stubs/IqwsServer/data/state.xml run/iqws/
fi
if [ -f stubs/samples/make-cabs.sh ]; then
    bash stubs/samples/make-cabs.sh run/iqws/files
fi

mono stubs/IqwsServer/bin/Debug/net48/IqwsServer.exe run/iqws "$IQWS_PORT" &
iqws_pid=$!
trap 'kill $iqws_pid 2>/dev/null' EXIT INT TERM
tries=0
until curl -s -o /dev/null "http://127.0.0.1:$IQWS_PORT/files/"; do
    tries=$((tries + 1))
    if [ $tries -gt 60 ] || ! kill -0 $iqws_pid 2>/dev/null; then
        echo "the iQ web service stand-in did not start" >&2
        exit 1
    fi
    sleep 0.5
done
wait $iqws_pid
