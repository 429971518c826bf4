-- The plainest Lua that the C# start calls: the game's own Lua scripts are not part of this project.
GameMain = {}

function GameMain.Start(main)
    UnityEngine.Debug.Log("GameMain.Start " .. main.name)
end

SandyCStoLua = {}

-- GameMain.InitLuas passes 1 when the game's logging is on, else 0.
function SandyCStoLua.logEnabled(enabled)
    SandyCStoLua.logOn = enabled == 1
end
