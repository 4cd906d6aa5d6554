#!/bin/sh
# Stand-in for the Windows installer batch x86\Install-ja.cmd (not in the first commit), run by 001_Install.
# The plainest install: copy the built program (with define/) into the install folder, create the data folder.
#   SYNETIX_PROGRAM_DIR  built program folder  (default: 002_Class/bin/Debug/net48 of this checkout)
#   SYNETIX_INSTALL_DIR  install folder        (default: /opt/Lorvolin/ToolManager_EYFSW102)
set -e
root=$(cd "$(dirname "$0")/../../../../.." && pwd)
src=${SYNETIX_PROGRAM_DIR:-$root/002_Class/bin/Debug/net48}
dst=${SYNETIX_INSTALL_DIR:-/opt/Lorvolin/ToolManager_EYFSW102}
# CommonApplicationData (Mono: /usr/share) 配下のデータフォルダ
mkdir -p "$dst" /usr/share/Lorvolin/ToolManager_EYFSW102
cp -R "$src/." "$dst/"
echo "ToolManager_EYFSW102 を $dst にインストールしました。" > "$dst/Install.log"
