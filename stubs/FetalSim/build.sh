#!/usr/bin/env bash
# Builds the FetalSim stand-in as libFetalSim.so; 004's CtgStreaming.dll.config maps both of its
# DllImport names ("FetalSimDll.dll" in FetalSimLive, "FetalSimDLL.dll" in FetalSimPreview) to it on Mono.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libFetalSim.so FetalSim.c -lm
