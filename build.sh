#!/bin/bash
# Builds everything: the Windows API stand-in (gcc) and the solution (dotnet).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -Wall -o stubs/winapi/libwinapi.so stubs/winapi/winapi.c
dotnet build DordaVik.sln -nologo -v q "$@"
