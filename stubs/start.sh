#!/usr/bin/env bash
# Starts the stand-in server (stubs/) on a loopback port and the program pointed at it: the built
# program's config gets the stand-in's address as ServerBaseAddress and as the SMS service address.
# Usage: bash stubs/start.sh [PORT]   (under xvfb-run -a where no display is set)
set -euo pipefail
cd "$(dirname "$0")/.."
port="${1:-8700}"
base="http://127.0.0.1:$port/"
dotnet build Security.sln -v q -nologo >/dev/null
mono stubs/bin/Debug/net48/DorvaTo.Stub.exe "$port" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
config=src/bin/Debug/net48/DorvaTo.BusinessTools.exe.config
sed -i -e "/name=\"ServerBaseAddress\"/{n;s#<value>.*</value>#<value>$base</value>#}" \
  -e "/name=\"PellaNix_ru_dorvato_sms_SMSSenderSvc\"/{n;s#<value>.*</value>#<value>${base}web/ws/smssendersvc.asmx</value>#}" "$config"
MONO_IOMAP=all mono src/bin/Debug/net48/DorvaTo.BusinessTools.exe
