#!/usr/bin/env bash
# Stand-in update server: serves update.xml and a stand-in installer on 127.0.0.1 (port 8642 or $1),
# the address the program's DesktopReminder.exe.config points at. Needs mono-devel and python3.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
www="$(mktemp -d)"
cp "$here/update.xml" "$www/"
mcs -nologo -r:System.Windows.Forms.dll -out:"$www/DesktopReminderSetup.exe" "$here/DesktopReminderSetup.cs"
exec python3 -m http.server "${1:-8642}" --bind 127.0.0.1 --directory "$www"
