using UnityEngine;

public class LookCamera : SandyMonoBehaviour {

	// Update is called once per frame
	void Update () 
	{

		Vector3 forward =SandyCore.battleMiddleCam.transform.forward;
		// Zeroing y keeps the object upright, turning it only around the vertical axis.
		forward.y = 0;
		this.transform.rotation = Quaternion.LookRotation(forward);
	}




}
