#!/bin/sh
# Builds the stand-in of stubs/: RenreTor.exe (for the updater the update check downloads,
# RenreTor.cs) into stubs/bin/, with its RenreTor.exe.config.
set -e
cd "$(dirname "$0")"
mkdir -p bin
mcs -nologo -out:bin/RenreTor.exe RenreTor.cs
cp RenreTor.exe.config bin/
