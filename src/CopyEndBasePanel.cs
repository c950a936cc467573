/*
 * Base for the copy-end result panels. PveCopyEndUI calls Init with its message, then countdown
 * ticks, CountDownEnd and mask clicks. Init throws unless a subclass overrides it.
 */
using UnityEngine;
using UnityEngine.Events;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

public class CopyEndBasePanel : ComponentBase
{

    /// <summary>
    /// Set by a subclass's Init and used to start the countdown and close the panel.
    /// </summary>
    protected PveCopyEndUI m_parent;

    /// <summary>
    /// Item bit number filled in by a subclass's Awake before items are shown.
    /// </summary>
    protected int bsm = 0;

    public virtual void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        throw new System.Exception("CopyEndBasePanel Init need implement");
    }

    //更新退出倒计时显示
    public virtual void UpdateReturnBtnCountDownTxt(int counter)
    {
    }

    public virtual void CountDownEnd()
    {

    }

    public virtual void MaskOnClck()
    {

    }
}
