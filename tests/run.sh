#!/bin/bash
# Starts the built program, sends it two datagrams on 127.0.0.1:5000 and checks both are printed in order.
cd "$(dirname "$0")/.." && dotnet build src --disable-build-servers -v q || exit 1
out=$(mktemp)
dotnet src/bin/Debug/net10.0/UDP_Server.dll > "$out" & pid=$!
trap 'kill $pid; wait $pid 2>/dev/null; rm -f "$out"' EXIT
for i in {1..100}; do ss -Huln 'sport = :5000' | grep -q . && break; sleep 0.1; done
printf hello > /dev/udp/127.0.0.1/5000
printf 'h\xc3\xa9llo' > /dev/udp/127.0.0.1/5000
for i in {1..100}; do [ "$(wc -l < "$out")" -ge 2 ] && break; sleep 0.1; done
mapfile -t got < "$out"
pass=0 fail=0
check() { if [ "$1" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: expected '$2', got '$1'"; fi; }
check "${got[0]}" '127.0.0.1: hello'
check "${got[1]}" '127.0.0.1: héllo'
echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
