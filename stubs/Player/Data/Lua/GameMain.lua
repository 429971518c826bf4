-- The plainest GameMain that the C# start calls: the game's own Lua scripts are not part of this project.
GameMain = {}

function GameMain.Start(main)
    UnityEngine.Debug.Log("GameMain.Start " .. main.name)
end
