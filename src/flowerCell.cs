/*
 * A single petal that caches its RectTransform, Image and TweenRectTransform on Awake. isMove
 * marks the petal busy: flowersManager sets it when it starts a tween, and the tween's finish
 * callback clears it so the petal can be reused. A coroutine gives the image a random alpha every
 * 0.2 seconds for as long as the object lives.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 花瓣单个物体
/// </summary>
public class flowerCell : MonoBehaviour
{
    [HideInInspector]
    public TweenRectTransform tween;
    [HideInInspector]
    public RectTransform pos;
    [HideInInspector]
    public Image res;
    [HideInInspector]
    public bool isMove;
    private Color lastColor;

    private void Awake()
    {
        pos = transform.GetComponent<RectTransform>();
        res = transform.GetComponent<Image>();
        tween = transform.GetComponent<TweenRectTransform>();
        EventDelegate.Add(tween.onFinished, onFinishHandle);
        StartCoroutine(changeAph());
    }

    private void Update()
    {
    }

    private IEnumerator changeAph()
    {
        while (true)
        {
            float a = Random.Range(0f, 1f);
            res.color = new Color(res.color.r, res.color.g, res.color.b, a);
            yield return new WaitForSeconds(0.2f);
        }
    }

    private void onFinishHandle()
    {
        isMove = false;
    }
}
