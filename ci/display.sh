# Sourced: points DISPLAY at a running Xvfb, starting one when none is given.
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:${XVFB_DISPLAY:-99}
  if ! xdpyinfo >/dev/null 2>&1 && ! [ -e /tmp/.X11-unix/X${DISPLAY#:} ]; then
    Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 1
  fi
fi
