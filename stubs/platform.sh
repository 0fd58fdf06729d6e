#!/bin/bash
# Starts / stops the platform stand-in (HIS, insurance platform, centre HTTP) on 127.0.0.1:18765.
# usage: stubs/platform.sh start <data dir> | stop
cd "$(dirname "$0")/.."
pidfile=stubdata/platform.pid
case "$1" in
  start)
    mkdir -p "$2" stubdata
    MONO_IOMAP=all mono stubs/Platform/bin/Debug/net48/Platform.exe --port 18765 --data "$2" > stubdata/platform.log 2>&1 &
    echo $! > $pidfile
    for i in $(seq 1 50); do
      curl -s -o /dev/null -X POST -d '{}' http://127.0.0.1:18765/insu && exit 0
      sleep 0.2
    done
    echo "platform stand-in did not start:"; cat stubdata/platform.log; exit 1;;
  stop)
    [ -f $pidfile ] && kill "$(cat $pidfile)" 2>/dev/null; rm -f $pidfile; true;;
esac
