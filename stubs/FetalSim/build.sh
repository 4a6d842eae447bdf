#!/usr/bin/env bash
# Builds the FetalSim stand-in under the names Mono resolves 004's DllImports to:
# "FetalSimDll.dll" (FetalSimLive) -> libFetalSimDll.so, "FetalSimDLL.dll" (FetalSimPreview) -> libFetalSimDLL.so.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libFetalSimDll.so FetalSim.c -lm
cp libFetalSimDll.so libFetalSimDLL.so
