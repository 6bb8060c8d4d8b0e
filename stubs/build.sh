#!/bin/sh
# Builds the stand-ins of stubs/: libgdi32.so (for Windows' gdi32.dll, gdi32.c) and RenreTor.exe
# (for the updater the update check downloads, RenreTor.cs) into stubs/bin/.
# Usage: stubs/build.sh [FOLDER...]  -- also copies libgdi32.so into each FOLDER (beside VelsaRix.exe).
set -e
here=$(pwd)
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -Wall -O2 -o bin/libgdi32.so gdi32.c $(pkg-config --cflags --libs cairo)
mcs -nologo -out:bin/RenreTor.exe RenreTor.cs
cp RenreTor.exe.config bin/
for d in "$@"; do
	case "$d" in /*) ;; *) d="$here/$d" ;; esac
	mkdir -p "$d"
	cp bin/libgdi32.so "$d/"
done
