/// <summary>
/// Queue item that adds a bindRole reference to ResTempData's fields.
/// </summary>
public class SandyLoadQueueData : ResTempData
{
	public ISandyRoleBase bindRole;
}
