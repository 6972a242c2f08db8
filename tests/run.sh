#!/usr/bin/env bash
# Builds the program and its tests and runs them under Mono against the stand-in order server.
set -e
source "$(dirname "$0")/../stubs/env.sh"
dotnet test "$ROOT/tests/AlraTro.Tests"
