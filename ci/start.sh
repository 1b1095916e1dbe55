#!/usr/bin/env bash
# Builds the program and starts it under the 32-bit Mono runtime on an Xvfb display
# (DISPLAY is used when an X server answers there; else an Xvfb is started on a free display).
set -e
cd "$(dirname "$0")/.."
bash ci/setup.sh
RUNTIME=${RUNTIME:-$HOME/.daqlog-mono}
dotnet build -v q -nologo DAQLog.csproj -o build/app
source ci/display.sh
cd build/app
exec env PATH="$PWD/../../stubs:$PATH" MONO_HELP_VIEWER="$PWD/../../stubs/HelpViewer" FONTCONFIG_FILE="$PWD/../../ci/fonts.conf" \
  MONO_IOMAP=all LD_LIBRARY_PATH="$RUNTIME/root/usr/lib" "$RUNTIME/root/usr/bin/mono-sgen" --config "$RUNTIME/config" DAQLog.exe "$@"
