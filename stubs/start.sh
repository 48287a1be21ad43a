#!/usr/bin/env bash
# Starts AppConfig as a user finds it: built into a fresh folder, run/, beside an empty placeholder
# of the suite program named (SportClubUI.exe by default), with the stand-ins of AppLoader.exe and
# of kernel32.dll's locale calls. Needs a display: a desktop, or xvfb-run.
set -e
cd "$(dirname "$0")/.."
dir=$PWD/run
rm -rf "$dir"
dotnet build src/AppConfig.csproj -nologo -v q -o "$dir" > /dev/null
: > "$dir/${1:-SportClubUI.exe}"
mcs -nologo -out:"$dir/AppLoader.exe" stubs/AppLoader.cs
echo '<configuration />' > "$dir/AppLoader.exe.config"
gcc -shared -fPIC -o "$dir/libkernel32.so" stubs/kernel32.c
sed "s|</configuration>|\t<dllmap dll=\"kernel32.dll\" target=\"$dir/libkernel32.so\"/>\n&|" /etc/mono/config > "$dir/mono.config"
cd "$dir"
MONO_CONFIG=$dir/mono.config exec mono AppConfig.exe
