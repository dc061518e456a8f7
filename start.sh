#!/usr/bin/env bash
# Starts the game in the console player, in the current working directory (its PlayerPrefs file
# lives there), with GAME_SERVER pointing at the stand-in game server, which is started first
# unless one already answers there.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
export GAME_SERVER="${GAME_SERVER:-http://127.0.0.1:5080}"
dotnet build "$root/example" -nologo -v q >/dev/null
if ! curl -sf "$GAME_SERVER/callbreakking/Common/check_if_server_is_reachable.php" >/dev/null; then
    dotnet build "$root/stubs/GameServer" -nologo -v q >/dev/null
    nohup dotnet "$root/stubs/GameServer/bin/Debug/net10.0/GameServer.dll" --url "$GAME_SERVER/" "$@" >/dev/null 2>&1 &
    sleep 1
fi
exec dotnet "$root/example/bin/Debug/net10.0/Example.dll"
