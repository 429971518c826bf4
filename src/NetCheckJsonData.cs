using System.Collections.Generic;
using LitJson;

/// <summary>
/// The network check report: the URLs and sockets the game has used and the game/player ids,
/// serialized for SDKEventManager.CheckDomain.
/// </summary>
public class NetCheckJsonData
{
    public List<string> url = new List<string>();
    public List<string> socket = new List<string>();
    public GameInfo game = new GameInfo();

    public class GameInfo
    {
        public string projectId;
        public string projectName;
        public string projectVersion;
        public string channelId;
        public string userId;
        public string serverId;
    }

    public string Serialize()
    {
        return JsonMapper.ToJson(this);
    }
}
