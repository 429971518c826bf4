// Stand-in for the lip-sync package's types that the Lua binders register (the package is not part of this
// project). Nothing in the project calls their members, so they are empty.
using UnityEngine;

namespace RogoDigital.Lipsync
{
    public class LipSync : MonoBehaviour
    {
        public delegate void ResetDelegate();
    }

    public class BlendSystem : MonoBehaviour
    {
        public delegate void BlendSystemGenericDelegate();
    }

    public class BlendSystemUser : MonoBehaviour
    {
    }
}
