#!/bin/bash
# Builds MoveWindow and runs each job as its users do: bounds on an Xvfb display with two screens,
# close and X Y beside the media player's stand-in.
cd "$(dirname "$0")"
dotnet build -nologo -v q || exit 1
gcc -o obj/mpc-player stubs/mpc-player.c || exit 1
passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }
run() { out=$(mono bin/Debug/net48/MoveWindow.exe "$@" 2>/dev/null); rc=$?; }

obj/mpc-player & player=$!
run 100 200; check "X Y moves nothing without a main window" "$rc $out" "0 "
run left top; check "X Y refuses non-numbers" "$((rc != 0))" 1
{ run close; check "close exits 0" "$rc" 0
kill -TERM $player; wait $player; check "close kills the player" $? 137; } 2>/dev/null

run close; check "close does nothing with no player" "$rc $out" "0 "
run; check "no arguments fails" "$((rc != 0))" 1
# Last: Xvfb starts short-lived processes of its own, which the process searches above may meet.
out=$(xvfb-run -a -s "-screen 0 1920x1080x24 -screen 1 1280x1024x24 +xinerama" \
  mono bin/Debug/net48/MoveWindow.exe bounds 2>/dev/null); check "bounds" "$? $out" "0 960,640"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
