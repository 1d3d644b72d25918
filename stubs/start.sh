#!/bin/bash
# Запуск программы с заменителями: ПЧ (cfm_device.py) на псевдотерминале /tmp/ttyCFM - этот путь
# вводится в окне подключения - и источник обновлений (папка stubs/update/).
# Параметры передаются заменителю ПЧ, например: bash stubs/start.sh --firmware 4.6.0
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/libptyioctl.so stubs/ptyioctl.c -ldl
dotnet build src -v q -nologo
exe=$PWD/src/bin/Debug/net48/service_ValviNex.exe
sed -i "s#key=\"update_address\" value=\"[^\"]*\"#key=\"update_address\" value=\"file://$PWD/stubs/update/\"#" $exe.config
python3 stubs/cfm_device.py /tmp/ttyCFM "$@" &
trap 'kill $!' EXIT
while [ ! -e /tmp/ttyCFM ]; do sleep 0.1; done
# файловые диалоги Mono начинают с папки рабочего стола: без неё сохранение отказывает
XDG_DESKTOP_DIR="${XDG_DESKTOP_DIR:-$HOME}" MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/libptyioctl.so" mono $exe
# "Завершить работу с этим ПЧ" перезапускает программу новым процессом: заменитель ПЧ ждёт и его
while pgrep -f "$exe" > /dev/null; do sleep 1; done
