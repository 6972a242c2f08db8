# Sourced by stubs/start.sh and tests/run.sh: installs the Vazir FD font for fontconfig, starts
# Xvfb when no display is up and the stand-in order server (stubs/server) when it is not up.
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
PORT="${PORT:-8765}"
[ -d "$ROOT/node_modules/vazir-font" ] || (cd "$ROOT" && npm install --no-audit --no-fund)
mkdir -p ~/.fonts
cp "$ROOT/node_modules/vazir-font/dist/Farsi-Digits/Vazir-Regular-FD.ttf" ~/.fonts/Vazir-FD.ttf
fc-cache -f >/dev/null
DISPLAY_NUMBER="${DISPLAY:-}"; DISPLAY_NUMBER="${DISPLAY_NUMBER#*:}"
if [ -z "${DISPLAY:-}" ] || [ ! -e "/tmp/.X11-unix/X${DISPLAY_NUMBER%%.*}" ]; then
  export DISPLAY=:99
  if ! pgrep -f "Xvfb :99" >/dev/null; then
    rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
    (setsid Xvfb :99 -screen 0 1280x1024x24 > /tmp/alratro-xvfb.log 2>&1 < /dev/null &)
    for i in $(seq 1 40); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.25; done
  fi
fi
if ! curl -s "http://127.0.0.1:$PORT/outbox" >/dev/null; then
  (setsid python3 "$ROOT/stubs/server/server.py" --port "$PORT" > /tmp/alratro-server.log 2>&1 < /dev/null &)
  for i in 1 2 3 4 5 6 7 8 9 10; do curl -s "http://127.0.0.1:$PORT/outbox" >/dev/null && break; sleep 0.5; done
fi
export ALRATRO_SERVER="http://127.0.0.1:$PORT" MONO_IOMAP=all
