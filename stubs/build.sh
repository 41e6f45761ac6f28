#!/usr/bin/env bash
# Builds the native stand-ins into bin/native/, where the projects that need them copy them from.
set -euo pipefail
cd "$(dirname "$0")"
out=../bin/native
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -o "$out/libkernel32.so" kernel32.c -ldl
gcc -shared -fPIC -O2 -Wall -o "$out/libuser32.so" user32.c
gcc -shared -fPIC -O2 -Wall -Wl,-soname,libctxapclient64.so -o "$out/libctxapclient64.so" ctxapclient.c
gcc -shared -fPIC -O2 -Wall -o "$out/libObrotroReceiverUpdaterHelper.so" updaterhelper.c
