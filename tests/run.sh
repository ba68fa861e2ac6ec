#!/usr/bin/env bash
# 构建并运行全部测试：xunit 控制台运行器在 Mono 与 Xvfb 下运行 net48 测试。
# 串口测试用伪终端并在 /dev 下建链接，需 root；ptyfix.so 让 Mono 能打开伪终端。
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 飞行器上位机.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd bin/Debug/net48
# 卡住时先让 Mono 打印各线程的栈（SIGQUIT），再结束
MONO_IOMAP=all xvfb-run -a env LD_PRELOAD="$PWD/../../../../src/bin/Debug/net48/ptyfix.so" \
    timeout -s QUIT -k 20 900 mono "$runner" 飞行器上位机.Tests.dll -parallel none -noshadow -xml results.xml "$@"
