/// <summary>
/// Subclass of ResTempData that adds no members of its own.
/// </summary>
public class SandyGameCacheData : ResTempData
{
	
	
				
}
