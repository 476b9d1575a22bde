#!/bin/sh
# Builds the stand-in for Windows: the libraries Mono loads in place of user32.dll,
# dwmapi.dll and Magnification.dll, and the Magnifier stand-in program.
set -e
cd "$(dirname "$0")"
mkdir -p build
gcc -shared -fPIC -O2 -Wall -o build/libuser32.so winhost.c -lX11 -lXRes -lpthread
ln -sf libuser32.so build/libdwmapi.so
ln -sf libuser32.so build/libMagnification.so
gcc -O2 -Wall -o build/Magnify Magnify.c
