/*
 * Collects diagnostic text from C# managers and from Lua functions, then either sends it to a Lua
 * display or writes it to a log file. profile builds a short report with getInfos and passes it to
 * the Lua function SandyCStoLua.showProfiler. gameInfo builds a longer report and writes it to
 * disk. Each Lua call returns one string whose entries are separated by '@', so every result is
 * split on '@' before its pieces join the list. Plain marker lines are added between the sources.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PrintProfile
{
	public PrintProfile()
	{
	}

	public static void profile()
	{
		// getInfos runs first, and its joined text is the argument the Lua function receives.
		SandyCallLuaTool.callLua("SandyCStoLua.showProfiler", getInfos(), SceneEnum.scene0);
		objects();
	}

	static void objects()
	{

	}


	static void memberCache()
	{

	}

	static void luafunc()
	{

	}

	static void luabase()
	{

	}


	static string getInfos()
	{
		List<string> logs = new List<string>();
		logs.Add("SandyMonoBehCache:" + SandyMonoBehCache.monos.Count);
		logs.Add("----- LuaScriptMgr --- ");
		logs.Add("----- LuaDataProxy ----- ");
		string temp1 = SandyCallLuaTool.callLuaReStr("LuaDataProxy.log", SceneEnum.scene0);
		// Splitting on '@' turns the returned Lua string into separate lines; an empty string
		// still adds one empty line.
		logs.AddRange(temp1.Split(new char[] { '@' }));
		logs.Add("------ SandyBehaviourManagerLua ------ ");
		temp1 = SandyCallLuaTool.callLuaReStr("SandyBehaviourManagerLua.Log", SceneEnum.scene0);
		logs.AddRange(temp1.Split(new char[] { '@' }));
		// The entries are joined with '\n' into the single string that profile hands to Lua.
		return string.Join("\n", logs.ToArray());
	}

	/// <summary>
	/// Gathers the same kinds of sources as getInfos, plus time, resources, loaders, events, the
	/// camera and the child names of the "sound" object, then writes all lines to a file.
	/// </summary>
	public static void gameInfo()
	{
		string temp = string.Empty;

		List<string> logs = new List<string>();
		logs.Add(SandyTimeUtils.getNowFormat("/"));
		logs.AddRange(ProfilerPanel.profile.getGUIStr());
		logs.Add("SandyMonoBehCache:" + SandyMonoBehCache.monos.Count);
		logs.Add("----------------- LuaScriptMgr -------------- ");
		logs.Add("----------------- ResManager -------------- ");
		logs.AddRange(ResManager.log());
		logs.Add("----------------- BundleGroupLoaderTask -------------- ");
		logs.AddRange(BundleGroupLoaderTask.logs());
		logs.Add("----------------- cache -------------- ");
		temp = SandyCallLuaTool.callLuaReStr("SandyCacheLua.logs", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));
		logs.Add("----------------- theme -------------- ");
		logs.AddRange(UGUIstatistics.logs());
		logs.Add("----------------- Time -------------- ");
		logs.AddRange(TimeManager.Instance().logs());
		logs.Add("----------------- Time in lua -------------- ");
		temp = SandyCallLuaTool.callLuaReStr("FrameManager.logs", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));
		logs.Add("----------------- FrameManager in lua -------------- ");
		temp = SandyCallLuaTool.callLuaReStr("FrameManager.logsf", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));

		logs.Add("----------------- event -------------- ");
		logs.AddRange(SandyCore.game.eventDis.logs());
		logs.Add("----------------- event in lua-------------- ");
		temp = SandyCallLuaTool.callLuaReStr("SandyCoreConfig.logs", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));
		logs.Add("----------------- camera -------------- ");
		logs.AddRange(SandyCamera.logCache());
		logs.Add("----------------- LuaDataProxy -------------- ");
		temp = SandyCallLuaTool.callLuaReStr("LuaDataProxy.log", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));
		logs.Add("----------------- SandyBehaviourManagerLua -------------- ");
		temp = SandyCallLuaTool.callLuaReStr("SandyBehaviourManagerLua.Log", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));
		logs.Add("----------------- SandyPopwinManagerLua -------------- ");
		temp = SandyCallLuaTool.callLuaReStr("SandyPopwinManagerLua.Log", SceneEnum.scene0);
		logs.AddRange(temp.Split(new char[] { '@' }));


		logs.Add("----------------- sound -------------- ");
		List<string> sounds = new List<string>();
		// GameObject.Find returns null when no active object is named "sound", and the childCount
		// read below then throws, so this report needs that object in the scene.
		GameObject audioManagerGameObj = GameObject.Find("sound");
		int len = audioManagerGameObj.transform.childCount;
		for (int i = 0; i < len; i++)
		{
			sounds.Add(audioManagerGameObj.transform.GetChild(i).name);
		}
		logs.AddRange(sounds);
		// The time of day goes only into the default file name; the persistentDataPath branches
		// below use a fixed name.
		System.DateTime nowTime = System.DateTime.Now;
		string dtime2 = SandyTimeUtils.getFormat(nowTime, "HH_mm_ss");
		string u3dLog_path2 = "C:\\\\MELDAVEL\\\\u3dLog_" + dtime2 + ".txt";
		// On Android, iPhone and the Windows player, as decided by isRelease3, the file goes to
		// persistentDataPath under a fixed name instead.
		if (ToolUtils.isRelease3())
		{
			u3dLog_path2 = Application.persistentDataPath + "/u3dLog.txt";
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			u3dLog_path2 = Application.persistentDataPath + "/u3dLog.txt";
		}
		SandyIO.writeLines(logs, u3dLog_path2);

		// The folder that holds the file is opened afterwards only on the Windows player.
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			SandyIO.openFole(Application.persistentDataPath);
		}
	}
}
