#!/bin/bash
# Собирает всё (программу, пример калибратора, заменители, тесты) и запускает тесты под Mono и Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/libptyioctl.so stubs/ptyioctl.c -ldl
dotnet build CFM.slnx
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472"
# запуск из папки тестов: Application.StartupPath программы там, где лежит CFM_manual, как у самой программы
cp "$runner"/xunit.console.exe* "$runner"/xunit.runner.*.dll tests/bin/Debug/net48/
# файловые диалоги Mono начинают с папки рабочего стола: без неё сохранение отказывает
XDG_DESKTOP_DIR="${XDG_DESKTOP_DIR:-$HOME}" MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/libptyioctl.so" xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll "$@"
