/*
 * Keeps a mono cache, GameObject and collection index for an object, and drops the two references
 * once delayDisposeTime seconds of real time have passed since record().
 */
using UnityEngine;
using LuaInterface;

/// <summary>
/// 记录当对象销毁时的一些环境因素
/// </summary>
public class DelayDisposeObj
{
    public ISandyMonoCache mono;
    public GameObject gameObject;
    public int objCollectIndex;
    public static int delayDisposeTime=10;
    public DelayDisposeObj() { }
    private float frame;
    /** 记录保护的时间 */
    public void record()
    {
        frame = SandyTimeUtils.getRealTime();
    }

    /// <summary>
    /// 如果超过一定时间就清掉引用
    /// </summary>
    public bool ClearCachedArgs(float nowTime,ObjectTranslator trans)
    {
        // For example, record at 5.0 with the default of 10: a check at 14.9 returns false and a
        // check at 15.0 clears both references. Without record, frame stays 0.
        if (nowTime - frame >= delayDisposeTime)
        {
            mono = null;
            gameObject = null;
            return true;
        }else{
            return false;
        }
    }
}
