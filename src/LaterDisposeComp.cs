/// <summary>
/// Destroys its own GameObject time seconds after Start; a time of zero or less leaves it alive.
/// </summary>
public class LaterDisposeComp : UnityEngine.MonoBehaviour {
    public float time;

    private void Start() {
        if (time > 0f) {
            StartCoroutine(laterDispose());
        }
    }

    private System.Collections.IEnumerator laterDispose() {
        yield return new UnityEngine.WaitForSeconds(time);
        try {
            UnityEngine.Object.Destroy(gameObject);
        } catch (System.Exception) {
        }
    }
}
