/*
 * Runs the game and chat sockets in process against a TcpStandIn. startGame loads the main scene,
 * sends connection events to a list, installs Lua stubs that collect message heads and error
 * calls, and starts the server; stopGame undoes this and resets the statics for the next test.
 * until pumps frames while the socket threads work. Recorder, added to the model locator's
 * commands, keeps each parsed reply so the tests can read its items after sending keep-alives,
 * plain and error messages, and messages parsed in Lua.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game and chat sockets against the TCP stand-in on a free loopback port, in the main scene:
// connection events become app events, replies reach Lua and their parsers on the frame loop.
public class SocketTests
{
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    // Runs frames until cond holds (the workers are real threads), for at most ~5 s.
    static void until(Func<bool> cond)
    {
        // At most 500 rounds of 10 ms, about 5 s; the final Assert fails the test if cond never
        // held.
        for (int i = 0; i < 500 && !cond(); i++)
        {
            Thread.Sleep(10);
            PlayerHost.Frame();
        }
        Assert.True(cond());
    }

    static TcpStandIn startGame(List<string> events)
    {
        PlayerHost.RegisterScene("main", () =>
        {
            // The prefab's children are moved to the scene root and the empty wrapper is
            // destroyed, so the scene's objects sit at top level.
            GameObject root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Scenes/main"));
            while (root.transform.childCount > 0)
                root.transform.GetChild(0).SetParent(null);
            UnityEngine.Object.Destroy(root);
        });
        // stopGame loads this empty scene to leave main.
        PlayerHost.RegisterScene("socketTestsEmpty", () => { });
        SceneManager.LoadScene("main");
        // Two frames let the loaded objects start before init.
        frames(2);
        // GameMain's start stops early without the boot scene's loading; this is its call.
        GameModelLocator.Instance().init();
        // The listeners record name:data2 under the domain "socketTests", which stopGame removes
        // in one call.
        foreach (string name in new[] { SandyEventEnum.connNetSucEvent, SandyEventEnum.connNetFaultEvent, SandyEventEnum.connNetDisEvent })
            SandyLuaIO.listenerAppEvent(name, e => events.Add(e.name + ":" + e.data2), "socketTests");
        LuaScriptMgr.Instance.Init();
        // These Lua globals take the game's handlers' place: every head csReceiveMsg receives is
        // appended to got, and each error call counts up errors and keeps its argument.
        LuaScriptMgr.Instance.DoString(
            "got = {}\n" +
            "WeakNetworkMsgManager = { csReceiveMsg = function(head) got[#got + 1] = head end }\n" +
            "SocketErrorCommand = { error = function(d) errors = (errors or 0) + 1; lastError = d end }", "socketTests");
        // Port 0 lets the system pick a free port, read back through server.Port.
        TcpStandIn server = new TcpStandIn(0);
        server.Start();
        return server;
    }

    static void stopGame(TcpStandIn server)
    {
        // Sockets, server, listeners, the keep-alive flag, the scene and SandyCore.game are reset
        // so the next test starts from scratch.
        SandyLuaIO.disposeGameSocket();
        SandyLuaIO.disposeChatSocket();
        server.Stop();
        SandyLuaIO.removeAllAppEventByDomain("socketTests");
        ReceiveSocketDataMediator.flag1 = false;
        SceneManager.LoadScene("socketTestsEmpty");
        frames(1);
        SandyCore.game = null;
    }

    static object[] lua(string chunk)
    {
        return LuaScriptMgr.Instance.DoString(chunk, "socketTests");
    }

    static int freePort()
    {
        // Binding port 0 and stopping at once yields a port with no listener, which the fault test
        // connects to.
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void Game_and_chat_sockets_connect_fail_and_close_with_one_event_each()
    {
        List<string> events = new List<string>();
        TcpStandIn server = startGame(events);

        SandyLuaIO.connectGameSocket("127.0.0.1", server.Port);
        SandyLuaIO.connectChatSocket("127.0.0.1", server.Port);
        // Each socket raises one success event; data2 is True for the game socket and False for
        // chat.
        until(() => events.Count == 2);
        Assert.Contains(SandyEventEnum.connNetSucEvent + ":True", events);
        Assert.Contains(SandyEventEnum.connNetSucEvent + ":False", events);
        Assert.True(SandyLuaIO.isGameSocketConnect());
        Assert.True(SandyLuaIO.isChatSocketConnect());
        Assert.Same(SandyCore.mainSocketManager, GameMain.Instance().getGameSocket());
        Assert.Same(SandyCore.chatSocketManager, GameMain.Instance().getChatSocket());

        events.Clear();
        SandyLuaIO.closeChatSocket();
        frames(5);
        // Closing chat raises exactly one disconnect, marked False, with no repeat over five
        // frames.
        Assert.Equal(new[] { SandyEventEnum.connNetDisEvent + ":False" }, events);
        Assert.False(SandyLuaIO.isChatSocketConnect());

        // The server going away is a disconnect too, raised once.
        events.Clear();
        server.Stop();
        until(() => events.Count > 0);
        frames(5);
        // Only the game socket's disconnect (True) arrives, since chat was already closed; the
        // extra frames show that it is not raised twice.
        Assert.Equal(new[] { SandyEventEnum.connNetDisEvent + ":True" }, events);
        Assert.False(SandyLuaIO.isGameSocketConnect());

        events.Clear();
        SandyLuaIO.connectChatSocket("127.0.0.1", freePort());
        until(() => events.Count > 0);
        // A refused connection gives one fault event rather than a disconnect.
        Assert.Equal(new[] { SandyEventEnum.connNetFaultEvent + ":False" }, events);
        stopGame(server);
    }

    // An event command of the model locator: gets every parsed message after Lua.
    class Recorder : SandyCommand
    {
        public List<SandySocketReceiveDataProxy> got = new List<SandySocketReceiveDataProxy>();

        public override void receiveDataFromSocketEvent(Notification noti, bool isMain)
        {
            got.Add((SandySocketReceiveDataProxy)noti.getBody());
        }
    }

    static Recorder connectBoth(List<string> events, TcpStandIn server)
    {
        SandyLuaIO.connectGameSocket("127.0.0.1", server.Port);
        SandyLuaIO.connectChatSocket("127.0.0.1", server.Port);
        // Both success events are awaited before the recorder is added, so r.got holds replies
        // only.
        until(() => events.Count == 2);
        Recorder r = new Recorder();
        SandyCore.instance.modelLocator.eventCommands.Add(r);
        return r;
    }

    [Fact]
    public void Replies_reach_Lua_and_their_parsers_and_error_codes_reach_SocketErrorCommand()
    {
        List<string> events = new List<string>();
        TcpStandIn server = startGame(events);
        Recorder r = connectBoth(events, server);

        // Keep-alives: the game one is parsed by GameServerCode.keeyConnectMsg (time and text),
        // the chat one by chat_keeyConnectMsg (time); after the header's four items.
        Assert.True(SandyLuaIO.sendMainSocketDataProxy(SandyLuaIO.getSocketSendDataProxy(ServerInterface.keeyConnectMsg)));
        until(() => r.got.Count == 1);
        Assert.True(SandyLuaIO.sendChatSocketDataProxy(SandyLuaIO.getSocketSendDataProxy(ServerInterface.chat_keeyConnectMsg)));
        until(() => r.got.Count == 2);
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // Item 4 is the keep-alive's time in milliseconds, which must fall within the last 5 s.
        Assert.InRange((long)r.got[0].getItemData(4), now - 5000, now);
        Assert.IsType<string>(r.got[0].getItemData(5));
        Assert.InRange((long)r.got[1].getItemData(4), now - 5000, now);
        // The chat keep-alive has no item 5.
        Assert.Null(r.got[1].getItemData(5));

        // Any other message comes back as sent, header only; an error code goes to Lua's error command.
        SandySocketSendDataProxy d = SandyLuaIO.getSocketSendDataProxy(2001);
        d.addStringData("hi");
        SandyLuaIO.sendMainSocketDataProxy(d);
        // This message is built by hand from the four header items, with 17 as the third, which
        // getErrorCode reads back.
        d = new SandySocketSendDataProxy();
        d.addShortData(2002);
        d.addShortData(0);
        d.addShortData(17);
        d.addByteData(0);
        SandyLuaIO.sendMainSocketDataProxy(d);
        until(() => r.got.Count == 4);
        // Lua got the four heads in send order, as doubles, and its error command ran once, for
        // 2002 only.
        Assert.Equal(new object[] { 1004.0, 5005.0, 2001.0, 2002.0, 1.0 }, lua("return got[1], got[2], got[3], got[4], errors"));
        // The error command got the same proxy object the recorder did.
        Assert.Same(r.got[3], lua("return lastError")[0]);
        Assert.Equal(17, r.got[3].getErrorCode());
        stopGame(server);
    }

    [Fact]
    public void Game_keep_alive_sets_the_server_time_only_when_its_flag_is_on()
    {
        List<string> events = new List<string>();
        TcpStandIn server = startGame(events);
        Recorder r = connectBoth(events, server);
        SandyTimeUtils.serverTime = 0;
        SandyLuaIO.sendMainSocketDataProxy(SandyLuaIO.getSocketSendDataProxy(ServerInterface.keeyConnectMsg));
        until(() => r.got.Count == 1);
        // With flag1 off the keep-alive is parsed but serverTime stays 0.
        Assert.Equal(0, SandyTimeUtils.serverTime);

        ReceiveSocketDataMediator.flag1 = true;
        SandyLuaIO.sendMainSocketDataProxy(SandyLuaIO.getSocketSendDataProxy(ServerInterface.keeyConnectMsg));
        until(() => r.got.Count == 2);
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // With flag1 on, serverTime takes the reply's time, within the 5 s before now plus 1 s of
        // slack.
        Assert.InRange(SandyTimeUtils.serverTime, now - 5000, now + 1000);
        stopGame(server);
    }

    [Fact]
    public void Lua_registered_messages_are_parsed_by_Lua_also_compressed_and_encrypted()
    {
        List<string> events = new List<string>();
        TcpStandIn server = startGame(events);
        Recorder r = connectBoth(events, server);
        // These wraps let the chunk build proxies and register its tables with SandyLuaIO.
        LuaInterface.LuaState L = LuaScriptMgr.Instance.getLuaStateNew();
        L.BeginModule(null);
        SandyLuaIOWrap.Register(L);
        SandySocketSendDataProxyWrap.Register(L);
        SandySocketReceiveDataProxyWrap.Register(L);
        ByteArrayWrap.Register(L);
        L.EndModule();
        // Proto gives chatMsg the head 3001, and ProtoParser.chatMsg reads a string and a long
        // after the header; both tables are registered by name, so replies with that head are
        // parsed in Lua.
        lua(@"
            Proto = { chatMsg = 3001 }
            ProtoParser = {}
            function ProtoParser.chatMsg(buf)
                local d = SandyLuaIO.createSocketReceiveDataProxy(buf)
                d:addMutableString()
                d:addLongData()
                return d
            end
            SandyLuaIO.addServerInterfaceLua(Proto, 'Proto')
            SandyLuaIO.addParserServerCodeLua(ProtoParser, 'ProtoParser')
            function send(text)
                local d = SandyLuaIO.getSocketSendDataProxy(Proto.chatMsg)
                d:addStringData(text)
                d:addLongData(1234567890123)
                return SandyLuaIO.sendMainSocketDataProxy(d)
            end");
        Assert.Equal(true, lua("return send('plain')")[0]);
        until(() => r.got.Count == 1);

        // A compressed payload, XORed with the game socket's key both ways, comes back the same.
        SandySocketSendDataProxy.needCompress = true;
        // needCompress is static and is reset in finally; the key stays on the game socket until
        // stopGame disposes it.
        SandyLuaIO.setGameSocketKey(new byte[] { 7, 99, 200 });
        try
        {
            Assert.Equal(true, lua("return send(string.rep('packed ', 50))")[0]);
            until(() => r.got.Count == 2);
        }
        finally
        {
            SandySocketSendDataProxy.needCompress = false;
        }
        Assert.Equal(new object[] { "plain", 1234567890123L }, new[] { r.got[0].getItemData(4), r.got[0].getItemData(5) });
        // "packed " repeated 50 times is 350 characters, sent compressed and read back whole, with
        // the long after it.
        Assert.Equal(string.Concat(System.Linq.Enumerable.Repeat("packed ", 50)), r.got[1].getItemData(4));
        Assert.Equal(1234567890123L, r.got[1].getItemData(5));
        stopGame(server);
    }
}
