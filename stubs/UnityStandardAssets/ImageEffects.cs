// Stand-in for Unity's Standard Assets image effects that the Lua binders register (not part of this project).
// Nothing in the project calls their members, so they are empty.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Antialiasing : MonoBehaviour
    {
    }

    public class Bloom : MonoBehaviour
    {
    }
}
