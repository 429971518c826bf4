/*
 * Calls SDKEventManager.CloseSplash once, when Unity runs this component's Start.
 */
using UnityEngine;

public class CloseSplash : MonoBehaviour
{
	private void Start()
	{
		SDKEventManager.CloseSplash();
	}
}
