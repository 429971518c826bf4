// Stand-in for the A* pathfinding package's types that the Lua binders register (the package is not part of this
// project). Nothing in the project calls their members, so they are empty.
using UnityEngine;

namespace Pathfinding
{
    public delegate void OnGraphDelegate();
    public delegate void OnPathDelegate();
    public delegate void OnScanDelegate();
    public delegate void OnScanStatus();

    public interface IWorkItemContext
    {
    }

    public class VersionedMonoBehaviour : MonoBehaviour
    {
    }

    public class AIBase : VersionedMonoBehaviour
    {
    }

    public class AIPath : AIBase
    {
    }

    public class Seeker : VersionedMonoBehaviour
    {
    }
}

// The package declares AstarPath outside its namespace.
public class AstarPath : Pathfinding.VersionedMonoBehaviour
{
}
