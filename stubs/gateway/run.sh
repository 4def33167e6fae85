#!/bin/sh
# Starts the stand-in for the gateway device (not the device): builds the pty ioctl shim
# (libttyshim.so) if missing, then runs gateway.py with the given arguments; without --data it
# uses sample.json beside it. Run the program with LD_PRELOAD=<this folder>/libttyshim.so.
dir=$(cd "$(dirname "$0")" && pwd)
[ -f "$dir/libttyshim.so" ] || gcc -shared -fPIC -o "$dir/libttyshim.so" "$dir/ttyshim.c" -ldl || exit 1
case " $* " in
*" --data "*) exec python3 "$dir/gateway.py" "$@" ;;
esac
exec python3 "$dir/gateway.py" --data "$dir/sample.json" "$@"
