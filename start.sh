#!/usr/bin/env bash
# Starts the game in the console player, in the current working directory (its PlayerPrefs file
# lives there). Unless GAME_SERVER is set, it points at the stand-in game server on
# http://127.0.0.1:5080, which is started first unless one already answers there; the arguments
# go to that server.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/example" -nologo -v q >/dev/null
if [ -z "${GAME_SERVER:-}" ] && export GAME_SERVER=http://127.0.0.1:5080 && ! curl -sf "$GAME_SERVER/callbreakking/Common/check_if_server_is_reachable.php" >/dev/null; then
    dotnet build "$root/stubs/GameServer" -nologo -v q >/dev/null
    nohup dotnet "$root/stubs/GameServer/bin/Debug/net10.0/GameServer.dll" --url "$GAME_SERVER/" "$@" >/dev/null 2>&1 &
    sleep 1
fi
exec dotnet "$root/example/bin/Debug/net10.0/Example.dll"
