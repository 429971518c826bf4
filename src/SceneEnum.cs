/// <summary>
/// Holds scene names as static strings; scene70 shares the "deleteRes" value with
/// SandySceneEnum.scene70, and init has an empty body.
/// </summary>
public class SceneEnum{

    public static string scene0 = "LoadingScene";
    public static string scene1 = "CreateRoleScene";
    public static string scene2 = "MainCityScene";
    public static string scene3 = "BattleScene";

    public static string scene5 = "SelectServerScene";
    public static string scene7 = "PlotScene";
    public static string scene70 = "deleteRes";
    public static string scene72 = "deleteRes2";

    public static void init() {
	}
}
