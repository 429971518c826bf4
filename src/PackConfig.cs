/*
 * Holds build settings as a ScriptableObject asset: environment flags, pack mode, download and
 * report URLs, product name and Lua version. SandyCore and SandyVer read these settings through
 * its lazily loaded static instance.
 */
using UnityEngine;

/// <summary>
/// 用来区分当前带的C#扩展和Lua扩展的文件结构是什么样子
/// </summary>
[CreateAssetMenu]
public class PackConfig : ScriptableObject
{
	private static PackConfig instance;
	static string PACK_CONFIG_NAME = "PackConfig";
	/// <summary>
	/// Loads the asset named "PackConfig" from a Resources folder on the first call and keeps it
	/// across scene loads.
	/// </summary>
	public static PackConfig GetInstance()
	{
		if (instance == null)
		{
			instance = Resources.Load<PackConfig>(PACK_CONFIG_NAME);
			DontDestroyOnLoad(instance);
		}
		return instance;
	}

	[Header("是否在PC下模拟手机环境")]
	public bool is_Simulate_Mobile = false;

	[Header("当前是否处于测试环境, true - 测试环境 公式内部测试 | false - 非测试环境 SDK打包")]
	public bool is_Test_Environment = false;

	[Header("是否处于内网")]
	public bool is_Inner = false;

	[Header("是否从本地读取 clientconf, patchs, serverlist")]
	public bool is_Read_Config_From_Local = false;

	[Header("是否是2个扩展包")]
	public bool isTwoExp = false;

	/// <summary>
	/// SandyVer.checkOBB casts this enum to int, so Whole_Package is 0 through Android_EXP 3;
	/// reordering the members changes those numbers.
	/// </summary>
	public enum PackModeType
	{
		Whole_Package,
		iOS_EXP,
		Android_OBB,
		Android_EXP,
	}

	[Header("当前出包的模式")]
	public PackModeType n_Pack_Mode = PackModeType.Whole_Package;

	[Header("非整包时勾选此项")]
	public bool is_International = true; // 非整包时勾选此项

	[Header("声音 PKG 文件默认下载地址")]
	public string soundPKG_url = string.Empty; // 声音 PKG 文件默认下载地址

	public string resPkg_url = string.Empty; // 资源 PKG 文件换客户端时用

	[Header("项目名称，如：熹妃Q传")]
	public string Product_Name = string.Empty; // 项目名称

	public int luaVersion = 36; // 项目的lua版本号, 32, 33, 34, 35, 36

	[Header("有 exp.pkg 时需要勾选此项,obb模式不要钩")]
	public bool Read_Lua_From_Exp = false;

	[Header("日志上报URL")]
	public string Log_Report_URL = string.Empty;

	public bool isOBB()
	{
		if (n_Pack_Mode == PackModeType.Android_OBB)
			return true;
		return false;
	}
}
