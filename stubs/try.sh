#!/usr/bin/env bash
# Starts the program on a stand-in installation: stubs/ehmUpdateService built at the FileVersion given
# (7.9.1.3706 when none) into a new temporary folder, and at a newer one beside the program as the new file.
set -e
cd "$(dirname "$0")/.."
out=src/bin/Debug/net48
install=$(mktemp -d)
dotnet build src
dotnet build stubs/ehmUpdateService -p:FileVersion="${1:-7.9.1.3706}" -o "$install"
dotnet build stubs/ehmUpdateService -p:FileVersion=7.9.5.0 -o "$out"
sed -i "s|key=\"InstallFolder\" value=\"[^\"]*\"|key=\"InstallFolder\" value=\"$install\"|" "$out/EhmUpdateReplacer.exe.config"
echo "$install"
mono "$out/EhmUpdateReplacer.exe"
