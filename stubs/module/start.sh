#!/usr/bin/env bash
# Starts the stand-in radio module and its socat bridge; prints the tty path to give FlashTool as --port.
# Usage: stubs/module/start.sh [LINK] [module options]   (LINK defaults to /tmp/module-tty)
link=${1:-/tmp/module-tty}
shift
exec python3 -u "$(dirname "$0")/module.py" --tty "$link" "$@"
