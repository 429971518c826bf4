/// <summary>
/// Names Unity layer indices as mutable static ints; Unity allows 0 to 31, and 5 is its built-in UI
/// layer.
/// </summary>
public class LayerEnum
{
    public static int ui = 5;
    public static int middle = 9;
    public static int back = 10;
    public static int ground = 11;
    public static int role = 12;
	public static int swf = 14;
    public static int model = 15;
    public static int guide = 16;
    public static int particle = 18;
	public static int model2 = 19;
	public static int model3 = 20;

}
