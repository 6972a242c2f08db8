#!/usr/bin/env bash
# Starts the program here against the stand-in order server: builds it when it is not built,
# prepares the font, the display and the server (stubs/env.sh), points APIServer and the SMS
# address of the program's config at the server, starts trayer as the notification area that
# Xvfb lacks, then runs the program.
set -e
source "$(dirname "$0")/env.sh"
BIN="$ROOT/src/bin/Debug/net48"
[ -f "$BIN/AlraTro.exe" ] || dotnet build "$ROOT/src/AlraTro.csproj"
python3 "$ROOT/stubs/config.py" "$BIN/AlraTro.exe.config" APIServer="$ALRATRO_SERVER" smsserver="$ALRATRO_SERVER"
pgrep -x trayer >/dev/null || { (setsid trayer --edge top --align right > /dev/null 2>&1 < /dev/null &); sleep 1; }
exec mono "$BIN/AlraTro.exe"
