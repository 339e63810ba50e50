#!/usr/bin/env bash
# Starts SecurityTests as its installer would leave it: the program's folder under ApplicationData
# (XDG_CONFIG_HOME, else ~/.config) with db/ and log/, and the sample question bank built there from
# SecurityConfig/db/securityDB.sql when it is absent. "./start.sh example" runs the library example.
set -e
here=$(cd "$(dirname "$0")" && pwd)
app="${XDG_CONFIG_HOME:-$HOME/.config}/SecurityTests"
mkdir -p "$app/db" "$app/log"
[ -f "$app/db/securityDB.sqlite" ] || sqlite3 "$app/db/securityDB.sqlite" < "$here/SecurityConfig/db/securityDB.sql"
if [ "$1" = example ]; then dir="$here/examples/SettingsExample/bin/Debug/net48"; exe=SettingsExample.exe
else dir="$here/SecurityTests/bin/Debug/net48"; exe=SecurityTests.exe; fi
[ -f "$dir/$exe" ] || dotnet build "$here/SecurityTests.sln"
cd "$dir"
MONO_IOMAP=all exec mono "$exe"
