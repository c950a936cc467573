/*
 * Drives one pooled item-fly popup. InitFlyEffect shows a given item, replays its fade tween and
 * fires Event_UpdateBagEffectQueue 0.9 seconds later. When the tween finishes, OnTweenEnd hands
 * the object back to its owning ItemFlyEffectUILogic pool.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Shark;

public class ItemFlyEffectLogic : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private TweenAlpha m_EffectAlpha;
    private bool m_IsShowBagEffect = false;
    private float m_fDurationTime = 0.0f;
    private bool bInit = false;
    private int m_BitNum;

    public ItemFlyEffectUILogic m_Logic;

    public override void OnDestroy()
    {
        m_ItemCtrl = null;
        m_EffectAlpha = null;
        m_Logic = null;
    }

    /// <summary>
    /// Runs lazily from InitFlyEffect rather than from Awake, because pooled objects start inactive
    /// and Unity runs Awake only when an object is first activated; bInit makes later calls return
    /// at once.
    /// </summary>
    private void InitAttr()
    {
        if (bInit)
            return;
        bInit = true;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.ItemShow_DropFrameGetItem);
        // The item view sits on the first grandchild of this object.
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(transform.GetChild(0).GetChild(0).gameObject);
        m_EffectAlpha = gameObject.GetComponent<TweenAlpha>();
    }

    public void InitFlyEffect(CItem vItem, bool IsShowBagEffect = true)
    {
        InitAttr();
        // On a null item nothing else happens and the object stays hidden.
        if (null == vItem)
        {
            return;
        }
        m_IsShowBagEffect = IsShowBagEffect;
        m_fDurationTime = 0.0f;

        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_ItemCtrl.ClearQualityEffect();
        gameObject.SetActive(true);
        m_EffectAlpha.ResetToBeginning();
        m_EffectAlpha.PlayForward();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22010);
        AddAndProcessCoroutine(UpdateBagEffectQueue());
    }

    public IEnumerator UpdateBagEffectQueue()
    {
        yield return new WaitForSeconds(0.9f);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBagEffectQueue);
    }

    public void OnTweenEnd()
    {
        // The pool sets m_Logic when it wires this tween; without it, the object is never
        // returned.
        if (m_Logic != null)
        {
            m_Logic.RecycleItemFly(this);
        }
    }
}
