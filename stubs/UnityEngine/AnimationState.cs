// Stand-in for UnityEngine's AnimationState and Caching (Unity is not part of this project): an AnimationState names a clip
// added to an Animation; Caching has no cache of downloaded bundles to clean.
namespace UnityEngine
{
    public sealed class AnimationState
    {
        public AnimationClip clip { get; private set; }
        public string name { get; set; }

        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }
    }

    public static class Caching
    {
        /// <summary>Unity deletes its downloaded-bundle cache; the stand-in keeps none, so there is nothing to delete.</summary>
        public static bool CleanCache() { return true; }
    }
}
