#!/usr/bin/env bash
# Starts what the back end and its tests use on this machine: memcached on 127.0.0.1:11211.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! (echo > /dev/tcp/127.0.0.1/11211) 2>/dev/null; then
  memcached -d -u nobody -l 127.0.0.1 -p 11211
fi
