/// <summary>
/// Holds effect ids and render levels; RenderLevel_D is initialized from Effect_Default, declared
/// earlier, so it starts at 0.
/// </summary>
public class SandyRoleEffectEnum{
    public static int Effect_Default = 0;
    public static int Effect_BlinnPhong = 1;
    public static int Effect_Dissolved = 2;


    public static int RenderLevel_L = 1;
    public static int RenderLevel_M = 2;
    public static int RenderLevel_H = 3;
    public static int RenderLevel_D = Effect_Default;
}
