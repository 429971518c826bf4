/// <summary>
/// Names role animation strings as mutable static fields; hurt holds "hurt1", dead holds "die", and
/// stand and idle both hold "idle", so they compare equal.
/// </summary>
public   class SandyRoleAnimEnum{

	public static string idle = "idle";
	public static string show = "show";
	public static string attack1 = "attack1";
	public static string attack2 = "attack2";
	public static string attack3 = "attack3";
	public static string hurt = "hurt1";
	public static string hurt2 = "hurt2";
	public static string dead = "die";
	public	static string jump = "jump";
	public	static string tele = "teleport";
	public	static string aera = "aeration";
	public	static string run = "run";
	public	static string stand = "idle";
	public static string bianshen = "bianshen";
	public static string idleToshow = "idle-show";
	public static string sleep = "sleep";
	public static string walk = "walk";
}
