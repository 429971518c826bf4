/// <summary>
/// Draws a two-button IMGUI bar that pauses or plays every ParticleSystem in the hierarchy under
/// the assigned effect object. Each button walks the tree depth-first from the root, and nothing
/// happens while effect is unset.
/// </summary>
public class EffectPlayEditor : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject effect;

    private void OnGUI() {
        UnityEngine.GUILayout.BeginHorizontal();
        if (UnityEngine.GUILayout.Button("pause", UnityEngine.GUILayout.Width(60f))) {
            pause();
        }
        if (UnityEngine.GUILayout.Button("play", UnityEngine.GUILayout.Width(60f))) {
            resume();
        }
        UnityEngine.GUILayout.EndHorizontal();
    }

    private void pause() {
        if (effect != null) {
            _pause(effect.gameObject);
        }
    }

    /// <summary>
    /// The recursion reaches every descendant, inactive ones included, since GetChild does not
    /// filter by active state.
    /// </summary>
    private void _pause(UnityEngine.GameObject ob2) {
        _pause2(ob2);
        int count = ob2.transform.childCount;
        for (int i = 0; i < count; i++) {
            UnityEngine.GameObject child = ob2.transform.GetChild(i).gameObject;
            _pause2(child);
            _pause(child);
        }
    }

    /// <summary>
    /// Objects without a ParticleSystem are skipped.
    /// </summary>
    private void _pause2(UnityEngine.GameObject ob) {
        UnityEngine.ParticleSystem particle = ob.GetComponent<UnityEngine.ParticleSystem>();
        if (particle != null) {
            particle.Pause();
        }
    }

    private void resume() {
        if (effect != null) {
            _resume(effect.gameObject);
        }
    }

    private void _resume(UnityEngine.GameObject ob2) {
        _resume2(ob2);
        int count = ob2.transform.childCount;
        for (int i = 0; i < count; i++) {
            UnityEngine.GameObject child = ob2.transform.GetChild(i).gameObject;
            _resume2(child);
            _resume(child);
        }
    }

    /// <summary>
    /// Play resumes a paused system rather than restarting it.
    /// </summary>
    private void _resume2(UnityEngine.GameObject ob) {
        UnityEngine.ParticleSystem particle = ob.GetComponent<UnityEngine.ParticleSystem>();
        if (particle != null) {
            particle.Play();
        }
    }
}
