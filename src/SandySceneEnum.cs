/// <summary>
/// Holds scene key strings; init runs its body once, guarded by a static flag, passing scene90,
/// already "xml" because static fields initialize first, and 2 to ResLoadQueue.setLoadMode.
/// </summary>
public class SandySceneEnum{
	private static bool inited = false;

	public static void init(){
		if (inited){
            return;
        }
        inited = true;
        
        ResLoadQueue.setLoadMode(scene90, 2);
	}

	public static string scene50 = "ui";
	public static string scene60 = "modelShow";
	public static string scene70 = "deleteRes";
	public static string scene80 = "sound";
	public static string scene90 = "xml";
	public static string scene100 = "popScene";
	public static string scene1 = "cache";
}
