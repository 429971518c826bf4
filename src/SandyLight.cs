/*
 * On Awake, stores the attached Light in SandyCore.light and switches it off.
 */
using UnityEngine;

public class SandyLight : SandyMonoBehaviour
{
	public void Awake(){
		SandyCore.light=GetComponent<Light>();
		SandyCore.light.enabled=false;
	}
}
