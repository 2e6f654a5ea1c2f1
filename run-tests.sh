#!/usr/bin/env bash
# Builds every project, runs the tests under Mono (in Xvfb when there is no display) and ends
# with one line "N passed, N failed"; exits non-zero when the build or a test fails.
cd "$(dirname "$0")" || exit 1
dotnet build RADGui.slnx -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb=""
[ -n "${DISPLAY:-}" ] || xvfb="xvfb-run -a"
# A fresh HOME, so Mono's registry and file-dialog settings left by earlier runs don't count.
home=$(mktemp -d)
out=$(HOME="$home" XAUTHORITY="${XAUTHORITY:-$HOME/.Xauthority}" MONO_IOMAP=all $xvfb mono "$runner" tests/RADGui.Tests/bin/Debug/RADGui.Tests.dll -parallel none 2>&1)
status=$?
rm -rf "$home"
echo "$out"
summary=$(echo "$out" | grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | tr -cs '0-9' ' ')"
if [ -z "$total" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
