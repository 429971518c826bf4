using UnityEngine;

/// <summary>
/// 控制GameObject移动边界
/// </summary>
public class MouseMapMove :SandyMonoBehaviour
{
	//地图移动速率
	private static float		speed = 0.01f;//滑屏的速度
	
	private Vector3				minPos;//移动的最小位置
	private Vector3				maxPos;//移动的最大位置
	private GameObject			cams;
	

	
	/// <summary>
	/// Input
	/// </summary>
	private Vector2 first= Vector2.zero;
	private Vector2 second= Vector2.zero;

	public void setTarget(Vector3 min,Vector3 max,GameObject _cams){
		minPos=min;
		maxPos=max;
		cams=_cams;
	}

	/// <summary>
	/// Runs each frame; it pans only once setTarget has given it the object to move.
	/// </summary>
	public void Update()
	{
		if(cams==null) return;
		if(!SandyInputManager.Instance().enabled) return;
		if(SandyInputManager.GetLeftMouseDown())
		{
			first= Input.mousePosition;
		}
		if(SandyInputManager.GetLeftMouseDowning())
		{
			second= Input.mousePosition;
			
			// A 200 px drag right gives 200 × 0.01 = 2 units along x.
			float movePos=(second.x-first.x)*MouseMapMove.speed;//计算这次需要移动的距离
			Vector3 calculationPosition=cams.transform.position;
			calculationPosition.x=calculationPosition.x+movePos;//计算移动后的位置
			// A move applies only when the new x is above minPos.x and below maxPos.x. A rejected
			// step leaves first unchanged.
			if(calculationPosition.x<=minPos.x)return;//判断是否超过边界
			if(calculationPosition.x>=maxPos.x)return;//判断是否超过边界
			cams.transform.position= calculationPosition;//设置新的位置
			// Each frame then moves by the drag since the last accepted step.
			first=second;
			
		}
	}

	
	public delegate void EventCallback();
	public EventCallback mCachedCallback;
	
} 
