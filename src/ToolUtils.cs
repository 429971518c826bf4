/*
 * Answers platform questions from Application.platform and from a few flags held in other classes.
 * isRelease3 and isPhone are built from the single-platform checks, and isRelease adds
 * SandyCore.forcePC. isRelease2 combines its own switch with debug and profiler-panel state.
 */
using System;
using UnityEngine.SceneManagement;
using System.Text;
using UnityEngine;

public class ToolUtils
{

	/// <summary>
	/// The main switch for isRelease2: while it is false, that method returns false whatever the
	/// debug or profiler state.
	/// </summary>
	public static bool c_isRelease2;

	//手机或Windows执行包
	public static bool isRelease3()
	{
		if (isAndroid())
		{
			return true;
		}
		if (isIphone())
		{
			return true;
		}
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// With the switch on, returns true unless debugging is enabled and the profiler panel exists,
	/// is active, and is enabled.
	/// </summary>
	public static bool isRelease2()
	{
		if (c_isRelease2 == false)
		{
			return false;
		}
		if (SandyDebug.enabled == false)
		{
			return true;
		}
		if (ProfilerPanel.profile == null)
		{
			return true;
		}
		if (ProfilerPanel.profile.gameObject.activeSelf == false)
		{
			return true;
		}
		if (ProfilerPanel.profile.enabled == false)
		{
			return true;
		}
		return false;
	}

	public static bool isRelease()
	{
		if (SandyCore.forcePC)
		{
			return true;
		}
		if (isRelease3())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Counts the Windows editor as well as the Windows player.
	/// </summary>
	public static bool isWinPlayer()
	{
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			return true;
		}
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			return true;
		}
		return false;
	}

	//是PC 
	public static bool isPC()
	{
		if (isWindowEditor())
		{
			return true;
		}
		if (isMacEditor())
		{
			return true;
		}
		if (isEditor())
		{
			return true;
		}
		return false;
	}
	//编辑器
	public static bool isWindowEditor()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			return true;
		}
		return false;
	}
	//编辑器
	public static bool isMacEditor()
	{
		if (Application.platform == RuntimePlatform.OSXEditor)
		{
			return true;
		}
		return false;
	}
	public static bool isEditor()
	{
		return SandyDebug.isEditor;
	}
	//是手机
	public static bool isPhone()
	{
		if (isAndroid())
		{
			return true;
		}
		if (isIphone())
		{
			return true;
		}
		return false;
	}
	//苹果
	public static bool isIphone()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return true;
		}
		return false;
	}
	//苹果平板
	public static bool isIpad()
	{
		return false;
	}
	//安卓
	public static bool isAndroid()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return true;
		}
		return false;
	}

	public static string GetProjectName()
	{
		// In the editor Application.dataPath ends in the Assets folder, so the second-to-last '/'
		// segment is the project folder; "/work/MyGame/Assets" gives "MyGame".
		String[] s = Application.dataPath.Split('/');
		string projectName = s[s.Length - 2];
		return projectName;
	}

	public static void openURL(string url) 
	{
		Application.OpenURL(url);
	}
	//base64编码
	public static string base64Encode(string value)
	{
		// The text is encoded as UTF-8 bytes before Base64, so "hi" gives "aGk=".
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		string result = Convert.ToBase64String(bytes);
		return result;
	}
}
