/*
 * Owns a pool of ItemFlyEffectLogic children under List and plays pending item-fly popups from the
 * message tip manager one at a time. Event_PlayItemFlyEffect, or enabling the component, starts a
 * CreateEffect coroutine chain. isChecking guards that chain so only one runs at once. Each step
 * waits 0.3 seconds, puts the next pending item into a free pool slot and schedules itself again;
 * the chain stops when no item is pending or no slot is free. Finished popups come back through
 * RecycleItemFly.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;


public class ItemFlyEffectUILogic : ComponentBase
{
    private Queue<ItemFlyEffectLogic> m_AvailableItemFlyList = new Queue<ItemFlyEffectLogic>();
    private readonly bool IsBagEffect = false;
    private float UpdateTime = -1.0f;
    private GameObject m_obj;
    private GameObject m_list;
    private bool isChecking = false;

    private MessageTipManager MsgTipManager { get { return GameManager.gameManager.MessagtTipManager; } }


    public override void Awake()
    {
        // The queue is rebuilt here so ObjAddFinishedEvent finds it empty and fills it.
        m_AvailableItemFlyList = new Queue<ItemFlyEffectLogic>();
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        isChecking = false;
        CEventManager.Instance.RegisterEvent(EEventType.Event_PlayItemFlyEffect, PlayItemFlyEffect);

        // Drains items that were queued while this component was disabled.
        PlayItemFlyEffect();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PlayItemFlyEffect, PlayItemFlyEffect);

        // Reset so the next enable can start a fresh chain.
        isChecking = false;
    }

    private void InitAttr()
    {
        GameObject obj = transform.Find("List").gameObject;
        ObjAddFinishedEvent(obj);
    }

    private void ObjAddFinishedEvent(GameObject obj)
    {
        // Builds the pool only once; a non-empty queue means the children are already set up.
        if (m_AvailableItemFlyList.Count > 0)
            return;

        Transform vTrans = obj.transform;
        for (int i = 0; i < vTrans.childCount; i++)
        {
            Transform vItem = vTrans.GetChild(i);
            ItemFlyEffectLogic ItemCtrl = CheckAndAddComp<ItemFlyEffectLogic>(vItem.gameObject);
            ItemCtrl.m_Logic = this;

            TweenAlpha lTweenAlpha = vItem.GetComponent<TweenAlpha>();
            if (lTweenAlpha != null)
            {
                // Clearing first leaves OnTweenEnd as the only finish handler, so each popup is
                // recycled once per fade.
                lTweenAlpha.onFinished.Clear();
                lTweenAlpha.AddOnFinished(ItemCtrl.OnTweenEnd);
            }
            m_AvailableItemFlyList.Enqueue(ItemCtrl);
            ItemCtrl.gameObject.SetActive(false);
        }
    }

    private void PlayItemFlyEffect()
    {
        if (!isChecking)
        {
            //不在检查则开始检查
            AddAndProcessCoroutine(CreateEffect());
            isChecking = true;
        }
    }

    private IEnumerator CreateEffect()
    {
        yield return new WaitForSeconds(0.3f);
        // For example, with three pending items and two free slots, two popups start 0.3 seconds
        // apart and the chain then stops; the third item waits until the event fires again or the
        // component is re-enabled.
        if (MsgTipManager.ContainItemFlyEffect() && m_AvailableItemFlyList.Count > 0)
        {
            CItem vItem = MsgTipManager.DequeueItemFlyEffect();
            // A null item uses no slot, but the chain still continues.
            if (vItem != null)
            {
                ItemFlyEffectLogic mScrppt = m_AvailableItemFlyList.Dequeue();
                mScrppt.InitFlyEffect(vItem);
            }

            AddAndProcessCoroutine(CreateEffect());
        }
        else
        {
            isChecking = false;
        }
    }

    public void RecycleItemFly(ItemFlyEffectLogic vObj)
    {
        vObj.gameObject.SetActive(false);
        m_AvailableItemFlyList.Enqueue(vObj);
    }
}
