// Stand-in for the Dynamic Bone package's component that the Lua binders register (the package is not part of this
// project). Nothing in the project calls its members, so it is empty.
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
}
