#!/bin/bash
# Starts the program the way the HIS does: the stand-ins, then HisHost on a request file.
# usage: ./start.sh <Init|GetPatientInfo|Register|FeeUpload|Settlement|AgentFun|PlatformDirectConnect> <request.json>
# Data lasts across runs in stubdata/run; forms open on $DISPLAY (or on a virtual display).
cd "$(dirname "$0")"
[ -f example/HisHost/bin/Debug/net48/HisHost.exe ] || ./build.sh || exit 1
export DORDAVIK_STUBDATA="$PWD/stubdata/run"
export FONTCONFIG_FILE="$PWD/fonts.conf"
export DORDAVIK_CARD="${DORDAVIK_CARD:-$PWD/stubs/YinHai/card.xml}"
# Windows folder names ignore case: the code writes both <dir>\DownLoad and <dir>\Download; make them one folder.
[ -L example/HisHost/bin/Debug/net48/Download ] || { rm -rf example/HisHost/bin/Debug/net48/Download && mkdir -p example/HisHost/bin/Debug/net48/DownLoad && ln -s DownLoad example/HisHost/bin/Debug/net48/Download; }
stubs/platform.sh start "$DORDAVIK_STUBDATA" || exit 1
trap 'stubs/platform.sh stop' EXIT
run() { MONO_IOMAP=all mono example/HisHost/bin/Debug/net48/HisHost.exe "$1" "$(realpath "$2")"; }
if [ -n "$DISPLAY" ]; then run "$@"; else xvfb-run -a -s "-screen 0 1920x1080x24" bash -c "$(declare -f run); run $1 $2"; fi
