/*
 * Drives one reward slot: its item icon, a "has got" marker, and a one-shot effect. The
 * constructor finds the HasGot, SquareItemBig and Effect children of the given object, and Init
 * then fills the icon, sets the marker and creates the effect.
 */
using Games.Item;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QianKunDuoBaoReward: ComponentBase
{
    GameObject hasGot;
    UIItemCtrl itemCtrl;
    GameObject effect;
    int m_BitNum = -1;
    string effectName = "WSUIeffect/WS_UI_QKDB_01";

    public QianKunDuoBaoReward(GameObject obj)
    {
        hasGot = obj.transform.Find("HasGot").gameObject;
        itemCtrl = CheckAndAddComp<UIItemCtrl>(obj.transform.Find("SquareItemBig").gameObject);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11400);
        effect = obj.transform.Find("Effect").gameObject;
    }

    public void Init(int itemId, int itemCount, bool state)
    {
        CItem tempItem = new CItem();
        tempItem.ItemId = itemId;
        tempItem.ItemCount = itemCount;
        itemCtrl.ChangeItem(tempItem, m_BitNum);
        itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        UpdateState(state);

        EffectManager.Instance.CreateEffect(effectName, effect, 0, effectName);
    }

    public void UpdateState(bool state)
    {
        hasGot.SetActive(state);
    }

    /// <summary>
    /// Switching off first restarts a visible effect. With state true it is shown again and hidden
    /// by StopEffect after 1.6 seconds.
    /// </summary>
    public void SetEffectState(bool state)
    {
        effect.SetActive(false);
        if (state)
        {
            effect.SetActive(true);
            AddAndProcessCoroutine(StopEffect());
        }
    }

    IEnumerator StopEffect()
    {
        yield return new WaitForSeconds(1.6f);
        // Unity's object test, which is false once the effect has been destroyed during the wait.
        if (effect)
            effect.SetActive(false);
    }
}
