#!/bin/bash
# Builds everything, starts the stand-ins on fresh data, runs the tests under Xvfb with Mono,
# stops the stand-ins and prints "N passed, N failed".
cd "$(dirname "$0")"
./build.sh || exit 1
export DORDAVIK_STUBDATA="$PWD/stubdata/test"
export FONTCONFIG_FILE="$PWD/fonts.conf"
export DORDAVIK_CARD="$PWD/stubs/YinHai/card.xml"
rm -rf "$DORDAVIK_STUBDATA"
stubs/platform.sh start "$DORDAVIK_STUBDATA" || exit 1
trap 'stubs/platform.sh stop' EXIT
out=tests/DordaVik.Tests/bin/Debug/net48
# Windows folder names ignore case: the code writes both <dir>\DownLoad and <dir>\Download; make them one folder.
[ -L $out/Download ] || { rm -rf $out/Download && mkdir -p $out/DownLoad && ln -s DownLoad $out/Download; }
# -noappdomain: unloading a test domain can hang Mono when the abort hits its timer thread mid-sort.
pkgs=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
MONO_IOMAP=all timeout 2400 xvfb-run -a -s "-screen 0 1920x1080x24" \
  mono "$pkgs"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  $out/DordaVik.Tests.dll -parallel none -noshadow -noappdomain -xml stubdata/test-results.xml "$@"
rc=$?
passed=$(grep -o 'passed="[0-9]*"' stubdata/test-results.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' stubdata/test-results.xml | head -1 | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
[ $rc -eq 0 ] && [ "${failed:-1}" = 0 ] && [ "${passed:-0}" -gt 0 ]
