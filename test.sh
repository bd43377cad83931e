#!/bin/bash
# Builds MoveWindow and runs each job as its users do, under Xvfb with two screens.
cd "$(dirname "$0")"
if [ -z "$IN_XVFB" ]; then
  dotnet build -nologo -v q || exit 1
  mkdir -p obj && gcc -o obj/mpc-player stubs/mpc-player.c || exit 1
  IN_XVFB=1 exec xvfb-run -a -s "-screen 0 1920x1080x24 -screen 1 1280x1024x24 +xinerama" bash "$0"
fi
passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }
run() { out=$(mono bin/Debug/net48/MoveWindow.exe "$@" 2>/dev/null); rc=$?; }

run bounds; check "bounds" "$rc $out" "0 960,640"

obj/mpc-player & player=$!
run 100 200; check "X Y moves nothing without a main window" "$rc $out" "0 "
run left top; check "X Y refuses non-numbers" "$((rc != 0))" 1
run close; check "close exits 0" "$rc" 0
kill -TERM $player 2>/dev/null; wait $player 2>/dev/null; check "close kills the player" $? 137

run close; check "close fails with no player" "$((rc != 0))" 1
run; check "no arguments fails" "$((rc != 0))" 1

echo "$passed passed, $failed failed"
[ $failed = 0 ]
