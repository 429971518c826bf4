/*
 * Test harness for UI components. Each protected handler takes an event argument, returns when
 * testTarget is null, and otherwise drives one component or tween on the target. The handlers use
 * testSelectID and testComponentName set in the Inspector. myAwake adds an event trigger and binds
 * only onShaderClickHandle to PointerClick. The first instance to start becomes the static s_root.
 * When a SandyTextLink sits on the same object, its link clicks are logged while this component is
 * enabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

//测试组件专用
public class SandyTest_ugui : SandyComponent {
	/// <summary>
	/// Set by the first instance whose Start runs. Later instances leave it unchanged.
	/// </summary>
	public static SandyTest_ugui s_root;
	public GameObject testTarget = null;
	SandyTextLink _text;

	/// <summary>
	/// Its meaning depends on the handler: a selected index for the container tests, or an effect
	/// id for the shader test.
	/// </summary>
	public int testSelectID = -1;
	/// <summary>
	/// Resolved with System.Type.GetType. The resolved component must derive from
	/// SandyContainerComponent for the container tests.
	/// </summary>
	public string testComponentName = string.Empty;

	public virtual void Start() {
		if(s_root == null) {
			s_root = this;
		}
		myAwake();
	}

	protected override void myAwake() {
		if(_myAwake) {
			return;
		}
		base.myAwake();
		addEventTrigger();
		// Only the shader test is bound to PointerClick. Pass a different handler here to run
		// another test on click.
		EventTrigger.Entry tempEvent = new EventTrigger.Entry();
        UnityEngine.Events.UnityAction<BaseEventData> tempCall = new UnityEngine.Events.UnityAction<BaseEventData>(onShaderClickHandle);
        _addCallback(tempEvent, EventTriggerType.PointerClick, tempCall);
	}

	void OnEnable() {
		// The component is looked up on each enable, and the listener is removed on disable, so
		// re-enabling does not stack listeners.
		_text = GetComponent<SandyTextLink>();
		if(_text) {
			_text.onHrefClick.AddListener(OnHrefClick);
		}
	}

	void OnDisable() {
		if(_text) {
			_text.onHrefClick.RemoveListener(OnHrefClick);
		}
	}

	void OnHrefClick(string hrefName) {
		Debug.Log("点击了 " + hrefName);
	}

	/*实例代码*/
	protected void onTestClickHandle(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		// The as cast yields null when the named component is missing or is not a
		// SandyContainerComponent.
		SandyContainerComponent target = testTarget.GetComponent(System.Type.GetType(testComponentName)) as SandyContainerComponent;
		target.selectedIndex = testSelectID;
	}

	protected void onTestTab(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}
		SandyContainerComponent target = testTarget.GetComponent(System.Type.GetType(testComponentName)) as SandyContainerComponent;
		// Selection goes through the group built from all children, not through the container's
		// selectedIndex.
		CompGroup compGroup = target.getAllChildToCompGroup();
		compGroup.setSelectedIndex(testSelectID);
	}

	protected void onTweenAlphaTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		TweenAlpha temp = TweenAlpha.Begin(testTarget, 0.5f, 0.1f);
		temp.PlayForward();
	}

	protected void onTweenHeightTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		TweenHeight temp = TweenHeight.Begin(testTarget, 0.5f, 200);
		temp.PlayForward();
	}

	protected void onTweenPositionTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		Vector3 newPos = testTarget.transform.localPosition;
		// The target slides 100 units right of its current local position over 0.5 seconds.
		newPos.x += 100;
		TweenPosition temp = TweenPosition.Begin(testTarget, 0.5f, newPos);
		temp.PlayForward();
	}

	protected void onTweenRotationTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		Quaternion oldQua = testTarget.transform.rotation;
		float angle = 0;
		Vector3 axis = new Vector3();
		// Only the angle is kept. The new rotation is that angle plus 90 about z, so a 30-degree
		// turn about any axis becomes 120 degrees about z.
		oldQua.ToAngleAxis(out angle,out axis);

		Quaternion newQua = Quaternion.AngleAxis(angle + 90, Vector3.forward);

		TweenRotation temp = TweenRotation.Begin(testTarget, 0.5f, newQua, false);
		temp.PlayForward();
	}

	protected void onTweenScaleTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		Vector3 newScale = testTarget.transform.localScale;
		// Toggles the scale: x exactly 1 shrinks to 0.2, and any other value returns to 1.
		if(newScale.x == 1) {
			newScale = new Vector3(0.2f, 0.2f, 1);
		} else {
			newScale = new Vector3(1, 1, 1);
		}

		TweenScale temp = TweenScale.Begin(testTarget, 0.5f, newScale);
		temp.PlayForward();
	}

	protected void onTweenTransformTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		//position update
		Transform trans = this.transform;
		trans.localPosition = new Vector3(trans.localPosition.x + 50, trans.localPosition.y, trans.localPosition.z);
		//rotation update
		Quaternion oldQua = this.transform.rotation;
		float angle = 0;
		Vector3 axis = new Vector3();
		oldQua.ToAngleAxis(out angle,out axis);
		Quaternion newQua = Quaternion.AngleAxis(angle + 90, Vector3.forward);
		trans.localRotation = newQua;
		//update scale
		Vector3 newScale = trans.localScale;
		if(newScale.x == 1) {
			newScale = new Vector3(0.5f, 1, 1);
		} else {
			newScale = new Vector3(1, 1, 1);
		}
		trans.localScale = newScale;

		TweenTransform temp = TweenTransform.Begin(testTarget, 0.5f, trans);
		temp.PlayForward();
	}

	protected void onTweenWidthTest(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		TweenWidth temp = TweenWidth.Begin(testTarget, 0.5f, 200);
		temp.PlayForward();
	}

	protected void onFloatTipClickHandle(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		SandyFloatTip tip = testTarget.GetComponent<SandyFloatTip>();
		SandyTooltipData data = new SandyTooltipData();
		data.fromPos = tip.transform.localPosition;
		data.info = "hahahaha";
	}

	protected void onBarrageClickHandle(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}

		SandyBarrageTextArea tip = testTarget.GetComponent<SandyBarrageTextArea>();

		if(loader == null) {
			//0 初始化资源路径
			ResManager.init();

			//1 初始化核心资源
			SandyCore.instance.initAll();

			//2 初始化皮肤管理器----没有这个消息不管用
			SandyThemeManager.init();
		}

		List<string> arr = new List<string>();
		arr.Add("sdfasdfsdf{1}ferfrfr{2}发发发");
		arr.Add("共和国和共和国ferfrfr发发发");
		arr.Add("sdfasdfsdf会计课件课件扣发发发");
		arr.Add("sdfasdfsdfferfrfr发发发");
		arr.Add("没开门开门开门ferfrfr发发发");
		arr.Add("sdfasdfsdfferfrfr发发发");
		arr.Add("哦破婆婆ferfrfr发发发");
		arr.Add("鱼鱼鱼ferfrfr发发发");
		arr.Add("空空空vgfgferfrfr发发发");
		arr.Add("急急急ferfrfr发发发");
		// A random entry from the fixed list is queued on the target's barrage area.
		int key = Random.Range(0,arr.Count);
		string msg = arr[key];
		tip.addMsg(msg);
	}

	SandyLoader loader;

	protected void onShaderClickHandle(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}
		SandyRoleMaterial roleMaterial = testTarget.GetComponent<SandyRoleMaterial>();
		// Ids equal to Effect_Default or Effect_BlinnPhong reset the material with that effect.
		// Effect_Dissolved and the literal 3 play one-shot effects, and any other id does nothing.
		if(testSelectID == SandyRoleEffectEnum.Effect_Default) {
			roleMaterial.effectID = SandyRoleEffectEnum.Effect_Default;
			roleMaterial.resetEffect(true);
		} else if(testSelectID == SandyRoleEffectEnum.Effect_BlinnPhong) {
			roleMaterial.effectID = SandyRoleEffectEnum.Effect_BlinnPhong;
			roleMaterial.resetEffect(true);
		} else if (testSelectID == SandyRoleEffectEnum.Effect_Dissolved) {
			roleMaterial.playDissolved();
		} else if (testSelectID == 3) {
			roleMaterial.playBright();
		}
	}
	protected void onTestRect(BaseEventData arg0) {
		if(testTarget == null) {
			return;
		}
		SandyComponent temp = testTarget.GetComponent<SandyComponent>();
		Rect rect = temp.getRectInParent();
		Rect worldRect = temp.getRectInWorld();

		// Expects the path UI Root/screenBlock/function1 in the scene. That object is moved and
		// sized to match the target's world rect.
		GameObject mobile = GameObject.Find("UI Root");
		Transform tScreenBlock = mobile.transform.Find("screenBlock");
		Transform tf = tScreenBlock.Find("function1");

		RectTransform rectTransform = tf.GetComponent<RectTransform>();

		rectTransform.anchoredPosition = worldRect.position;
		rectTransform.sizeDelta = worldRect.size;
		// With centred anchors and a top-left pivot, anchoredPosition places the rect's top-left
		// corner relative to the parent's centre.
		rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
		rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
		rectTransform.pivot = new Vector2(0,1);
	}
}
