#!/usr/bin/env bash
# すべてをビルドし、xunit のテストを Mono と Xvfb の下で実行する。
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Amazon1.Tests.csproj -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# 保存される設定 (user.config) は実行ごとに新しいフォルダへ
export XDG_DATA_HOME="$(mktemp -d)" XDG_CONFIG_HOME="$(mktemp -d)"
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/Amazon1.Tests.dll -noshadow -parallel none "$@" | tee /tmp/amazon1-tests.log
rc=${PIPESTATUS[0]}
# xunit の集計を "N passed, N failed" の一行にする
awk -F'[:,]' '/Total:/ { f=$4+$6; print ($2 - f - $8) " passed, " f " failed, " ($8+0) " skipped" }' /tmp/amazon1-tests.log | tail -1
exit $rc
