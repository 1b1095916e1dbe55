#!/usr/bin/env bash
# Installs what is missing, builds the program and its tests for x86, and runs the tests with
# xunit's x86 console runner under the 32-bit Mono runtime on an Xvfb display.
set -e
cd "$(dirname "$0")/.."
bash ci/setup.sh
RUNTIME=${RUNTIME:-$HOME/.daqlog-mono}
dotnet build -v q -nologo tests/DAQLog.Tests/DAQLog.Tests.csproj -o build/tests
RUNNER=$(ls -d "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
cp "$RUNNER"/xunit.* build/tests/ 2>/dev/null || true
# xunit's runner needs the facade assemblies (System.Runtime, ...) (unpacked from mono-devel by ci/setup.sh).
cp -n "$RUNTIME"/devel/usr/lib/mono/4.5/Facades/*.dll build/tests/
source ci/display.sh
PATH="$PWD/stubs:$PATH" MONO_HELP_VIEWER="$PWD/stubs/HelpViewer" FONTCONFIG_FILE="$PWD/ci/fonts.conf" \
  MONO_IOMAP=all LD_LIBRARY_PATH="$RUNTIME/root/usr/lib" "$RUNTIME/root/usr/bin/mono-sgen" --config "$RUNTIME/config" \
  build/tests/xunit.console.x86.exe build/tests/DAQLog.Tests.dll -noshadow -parallel none "$@"
