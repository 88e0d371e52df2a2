#!/bin/sh
# Starts the companion with its stand-ins (README, "Start"): builds if needed, prepares ./run from
# the sample data, serves the iQ web service stand-in on 127.0.0.1:${IQWS_PORT:-8731}, prepares the
# sample unit named by the argument (shipped, registered, rejected or keyless) in run/unit, unplugged,
# and starts the companion pointed at the stand-in. Delete ./run to start again from the sample data.
set -e
cd "$(dirname "$0")"
IQWS_PORT="${IQWS_PORT:-8731}"
GUI=DorvodorCompanionGui/src/bin/Debug/net48
dotnet build Companion.slnx --nologo -v q -clp:ErrorsOnly

if [ ! -f run/iqws/state.xml ]; then
    mkdir -p run/iqws/files
    cp stubs/IqwsServer/data/state.xml run/iqws/
fi
if [ -f stubs/samples/make-cabs.sh ]; then
    bash stubs/samples/make-cabs.sh run/iqws/files
fi
# The newer companion's setup that the manifest links to is the stand-in stubs/CompanionSetup.
cp stubs/CompanionSetup/bin/Debug/net48/iQCompanionSetup_x64.exe run/iqws/files/
# The unit is plugged in when run/unit/unplugged.txt is renamed unit.txt, and unplugged again the
# other way round.
if [ -n "$1" ] || [ ! -d run/unit ]; then
    rm -rf run/unit
    cp -r "stubs/iQUnit/samples/${1:-shipped}" run/unit
    mv run/unit/unit.txt run/unit/unplugged.txt
fi
sed -i "s#<value>[^<]*</value>\|<value />#<value>http://127.0.0.1:$IQWS_PORT/iqws/service.svc</value>#" "$GUI/DorvodorCompanionGui.exe.config"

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

export IQ_UNIT="$PWD/run/unit"
# The file manager stand-in (stubs/Explorer/Explorer.exe) is found on the PATH.
export PATH="$PWD/stubs/Explorer:$PATH"
if [ -n "$DISPLAY" ]; then
    (cd "$GUI" && mono DorvodorCompanionGui.exe)
else
    (cd "$GUI" && xvfb-run -a -s "-screen 0 1280x900x24" mono DorvodorCompanionGui.exe)
fi
