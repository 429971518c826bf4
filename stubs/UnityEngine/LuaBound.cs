// Stand-in for the UnityEngine types that only the Lua binders register (Unity is not part of this project).
// Nothing in the project calls their members, so they are empty; they exist so that Lua scripts can name them.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum KeyCode { None = 0 }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public static class SystemInfo { }
    public static class RenderSettings { }
    public class MeshCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class Rigidbody : Component { }
    public class ReflectionProbe : Behaviour { }
    public class CanvasRenderer : Component { }
    public class Avatar : Object { }
    public class Collision { }
    public class TrackedReference { }
    public struct AnimatorStateInfo { }
    public class AnimatorControllerParameter { }
    public class TouchScreenKeyboard { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1 }
    public enum AmbientMode { Skybox = 0, Flat = 3 }
}

namespace UnityEngine.Experimental.Director
{
    public class DirectorPlayer : Behaviour { }
}

namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : UIBehaviour { }
    public class Shadow : BaseMeshEffect { }
    public class Outline : Shadow { }
    public class Scrollbar : Selectable { }
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }
    }
}
