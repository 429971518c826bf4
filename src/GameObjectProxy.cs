/*
 * Component holding a GameObject reference, a name, an index and a sort order; reflashOrder copies
 * order to every child Renderer, but only when isUIEffect is set.
 */
using UnityEngine;
using LuaInterface;

public class GameObjectProxy : SandyMonoBehaviour
{
	public GameObject gameObj;
	public string gameName;
	public int game_index;
	public int order;
	public bool isUIEffect;
	public void reflashOrder()
	{
		if (isUIEffect) {
			Renderer[] rs = GetComponentsInChildren<Renderer> ();
			foreach (var r in rs) {
				r.sortingOrder = order;
			}
		}
	}
}
