#!/bin/sh
# Makes the sample cab files of the stand-ins (the web service's update files and a local trial
# install) with gcab: each is a real cabinet whose setup.dll is a text file of key=value lines.
# Usage: make-cabs.sh OUTDIR
set -e
out=${1:?usage: make-cabs.sh OUTDIR}
mkdir -p "$out"
out=$(cd "$out" && pwd)
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT

# cab FILE CABTYPE APPID MAJOR MINOR BUILD REVISION PATCH MINBUNDLE BUNDLE APPLICATION DESCRIPTION
cab() {
    cat > "$work/setup.dll" <<SETUP
CabType=$2
ApplicationId=$3
Major=$4
Minor=$5
Build=$6
Revision=$7
Patch=$8
MinimumBundle=$9
Bundle=${10}
Provider=Dorvodor
Application=${11}
Description=${12}
SETUP
    rm -f "$out/$1"
    (cd "$work" && gcab -c -z "$out/$1" setup.dll)
}

cab app1001_3_2.cab      VehicleApplication 1001 3 2 0 0 0 5 0 "Vehicle Diagnostics" "Vehicle Diagnostics 3.2"
cab trial1100_1_0.cab    VehicleApplication 1100 1 0 0 0 0 5 0 "Brake Service" "Brake Service"
cab bundle6.cab          SystemBundle       0    6 0 0 0 0 0 6 "System Bundle" "System Bundle 6"
cab patch5_2.cab         SystemBundlePatch  0    2 0 0 0 2 5 5 "System Bundle Patch" "System Bundle 5 Patch 2"
cab os5_1_2.cab          OS                 0    5 1 2 0 0 0 0 "iQ OS" "iQ OS 5.1.2"
cab trial1200_1_0.cab    VehicleApplication 1200 1 0 0 0 0 5 0 "Tire Pressure" "Tire Pressure 1.0"
cab toonew1300_1_0.cab   VehicleApplication 1300 1 0 0 0 0 9 0 "Fleet Manager" "Fleet Manager 1.0"
printf 'This is a plain text file, not a cabinet.\n' > "$out/notacab.cab"
