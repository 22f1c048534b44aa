#!/bin/sh
# Stand-in for the companion setup that YT names: prints the arguments it was started with.
echo "Companion setup started with: $*"
