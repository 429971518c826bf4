/// <summary>
/// Plain data holder: a target name plus camera position and rotation.
/// </summary>
public class CityTrans : UnityEngine.MonoBehaviour {
    public string target;

    public UnityEngine.Vector3 camPos;

    public UnityEngine.Vector3 camRot;
}
