#!/usr/bin/env bash
# What the MySQL export/import dialogs (DBAdmin_MySQL Form_Export, Form_Import) need on this machine.
# They read HKLM\SYSTEM\CurrentControlSet\Services\MySql "ImagePath", keep its text up to the last
# '/' as the client folder and run <folder>mysqldump.exe / <folder>mysqlimport.exe. Mono cannot
# start a backslashed path such as \usr\bin\mysqldump.exe, so the value written here holds no '/':
# the folder is then empty and Mono's Process.Start finds the .exe names on PATH, where symlinks
# lead to Debian's MariaDB client tools (Mono runs a file named .exe directly unless it is a
# .NET assembly).
set -euo pipefail
store="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/system/currentcontrolset/services/mysql"
mkdir -p "$store"
cat > "$store/values.xml" <<XML
<values><value name="ImagePath" type="string">mysqld</value></values>
XML
for tool in mysqldump mysqlimport; do
  ln -sf "$(command -v "$tool")" "/usr/local/bin/$tool.exe"
done
