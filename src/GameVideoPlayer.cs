/*
 * Wires a video component to its background image. Both are found by child name ("bg", "video")
 * when the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameVideoPlayer : SandyMonoBehaviour
{
	public SandyVideo player;

	public SandyImage backBg;

	private void Awake()
	{
		this.backBg = base.transform.Find("bg").gameObject.GetComponent<SandyImage>();
		this.player = base.transform.Find("video").GetComponent<SandyVideo>();
		this.player.backBg = this.backBg;
		SandyMonoBehaviour.trace(new object[]
		{
			"GameVideoPlayer awake"
		});
	}
}
