#!/usr/bin/env bash
# Builds and starts DalriLin under Xvfb (DISPLAY is used when it is set), with the stand-ins
# from stubs/ that the program needs on Linux.
set -euo pipefail
cd "$(dirname "$0")"
# cmd.exe and msiexec stand-ins, for the uninstall strings the program runs.
export PATH="$PWD/stubs/bin:$PATH"
dotnet build DalriLin.sln -v q -nologo
export MONO_IOMAP=all
# The cloud service stand-in runs while the program does.
(cd stubs/CloudService/bin/Debug && exec mono CloudService.exe) &
cloud_pid=$!
trap 'kill $cloud_pid 2>/dev/null' EXIT
cd 010_DalriLin/bin/Debug
if [ -n "${DISPLAY:-}" ]; then
  mono DalriLin.exe
else
  xvfb-run -a -s "-screen 0 1280x800x24" mono DalriLin.exe
fi
