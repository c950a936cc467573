/*
 * One of the nine cells in the option panel. Init stores the cell's index, price and currency and
 * returns it to the locked state. SetUnlock shows an already opened cell's item directly, while
 * PlayUnlockAnim runs the door tweens and timed effects for a cell the server has just opened.
 * Clicking the lock sends a Type 5 request carrying the cell index once payment checks pass.
 * m_Unlock blocks further clicks once a cell is open or animating.
 */
using UnityEngine;
using Games.Item;
using Shark;

//款像盒卡片
public class TianJiOption : ComponentBase
{
    private GameObject m_LockPart;
    private UIItemCtrl m_Item;
    private GameObject m_LeftDoor;
    private GameObject m_RightDoor;
    private GameObject m_Lock;
    private GameObject m_LockCore;
    private GameObject m_EffectWhite;
    private GameObject m_EffectRed;

    private UILabel m_MoneyLabel;
    private UISprite m_MoneySprite;

    private GameObject m_Effect;

    private int m_Index;
    private int m_Money;
    private MONEYTYPE m_MoneyType;
    /// <summary>
    /// Handles of the delayed effect and item-reveal timers; OnDisable removes them.
    /// </summary>
    private int m_Timer;
    private int m_Timer2;

    private bool m_Unlock = false;

    private void InitInspector()
    {
        AttributeList tmpAttrList = GetAttrList();
        m_LockPart = tmpAttrList.m_lstGameObj[0];
        m_Item = CheckAndAddComp<UIItemCtrl>(tmpAttrList.m_lstGameObj[1]);
        m_LeftDoor = tmpAttrList.m_lstGameObj[2];
        m_RightDoor = tmpAttrList.m_lstGameObj[3];
        m_Lock = tmpAttrList.m_lstGameObj[4];
        m_LockCore = tmpAttrList.m_lstGameObj[5];
        m_EffectWhite = tmpAttrList.m_lstGameObj[6];
        m_EffectRed = tmpAttrList.m_lstGameObj[7];

        m_MoneyLabel = tmpAttrList.m_lstLabel[0];
        m_MoneySprite = tmpAttrList.m_lstSprite[0];

        UIEventListener.Get(m_LockPart).onClick = OnClickUnlock;
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {

    }

    public override void OnEnable()
    {
       
    }

    /// <summary>
    /// Removes pending reveal timers so their callbacks don't act on the cell after it is disabled;
    /// only non-negative handles are removed.
    /// </summary>
    public override void OnDisable()
    {
        if (m_Timer >= 0)
        {
            TimerManager.Inst.RemoveTimer(m_Timer);
        }
        if (m_Timer2 >= 0)
        {
            TimerManager.Inst.RemoveTimer(m_Timer2);
        }
    }

    /// <summary>
    /// Recurses through the whole subtree, so children that were inactive are switched along with
    /// the root.
    /// </summary>
    private void SetAllActive(Transform trans, bool show)
    {
        trans.gameObject.SetActive(show);
        for (int i = 0; i < trans.childCount; ++i)
        {
            SetAllActive(trans.GetChild(i), show);
        }
    }

    /// <summary>
    /// Walks the subtree and moves every particle renderer to the given sorting layer, so the
    /// effects draw in the same layer as the lock part.
    /// </summary>
    private void SetParticleRenderSortingLayer(Transform trans, string layerName)
    {
        ParticleSystemRenderer renderer = trans.gameObject.GetComponent<ParticleSystemRenderer>();
        if (renderer != null)
        {
            renderer.sortingLayerName = layerName;
        }
        for (int i = 0; i < trans.childCount; ++i)
        {
            SetParticleRenderSortingLayer(trans.GetChild(i), layerName);
        }
    }

    public void Init(int index, int money, int moneyType)
    {
        m_Index = index;
        m_MoneySprite.spriteName = Utils.GetMoneyIcon((MONEYTYPE)moneyType);
        m_MoneyLabel.text = money.ToString();
        m_MoneyType = (MONEYTYPE)moneyType;
        m_Money = money;
        m_Unlock = false;
        SetLock();
    }

    /// <summary>
    /// Disables every position and alpha tween and snaps it to its from value. The doors then show
    /// closed and the next PlayUnlockAnim starts from the beginning; both effects and the item are
    /// hidden.
    /// </summary>
    public void SetLock()
    {
        m_LockPart.SetActive(true);
        m_Item.gameObject.SetActive(false);
        m_EffectRed.SetActive(false);
        m_EffectWhite.SetActive(false);
        TweenPosition[] anims = gameObject.GetComponentsInChildren<TweenPosition>();
        for (int i = 0; i < anims.Length; ++i)
        {
            TweenPosition anim = anims[i];
            anim.enabled = false;
            anim.value = anim.from;
        }
        TweenAlpha[] anims2 = gameObject.GetComponentsInChildren<TweenAlpha>();
        for (int i = 0; i < anims2.Length; ++i)
        {
            TweenAlpha anim = anims2[i];
            anim.enabled = false;
            anim.value = anim.from;
        }
        m_Unlock = false;
        m_LockPart.GetComponent<UIPanel>().sortingLayerName = "TYPE_TIP";
    }

    /// <summary>
    /// Shows an already opened cell without animation and marks it unlocked, so its lock click is
    /// ignored.
    /// </summary>
    public void SetUnlock(int itemId, int itemNumber)
    {
        m_LockPart.SetActive(false);
        m_Item.gameObject.SetActive(true);
        m_EffectRed.SetActive(false);
        m_EffectWhite.SetActive(false);

        CItem item = new CItem();
        item.ItemId = itemId;
        item.ItemCount = itemNumber;
       
        m_Item.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)EItemBitType.TreasurePanel));
        m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Item.SetItemQuality();
        m_Unlock = true;
    }

    /// <summary>
    /// Ignored once the cell is unlocked. A MONEYTYPE_YUANBAO price the player can't meet opens the
    /// recharge UI. A bound price that falls short checks the difference: price 40 with 25 bound
    /// gives diff 15, and with at least 15 of the other currency an OK/Cancel box sends on OK,
    /// otherwise recharge opens. Every other case sends Type 5 at once.
    /// </summary>
    public void OnClickUnlock(GameObject go)
    {
        if (m_Unlock)
        {
            return;
        }
        if (m_MoneyType == MONEYTYPE.MONEYTYPE_YUANBAO && GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_Money)
        {
            UIManager.ShowUI(UIInfo.TipRecharge);
            return;
        }
        else if (m_MoneyType == MONEYTYPE.MONEYTYPE_BINDYUANBAO && GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() < m_Money)
        {//转元宝弹窗
            int diff = m_Money - GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < diff)
            {
                UIManager.ShowUI(UIInfo.TipRecharge);
                return;
            }
            else
            {
                string tepmStr = StrDictionary.GetClientDictionaryString(740125, diff);
                MessageBoxLogic.OpenOKCancelBox(tepmStr, null, delegate (System.Object param2)
                {
                    CG_TianJiBaoGe_Ask protocol = new CG_TianJiBaoGe_Ask();
                    protocol.Type = 5;
                    protocol.Param = m_Index;
                    NetworkSystem.Instance.SendMessage(protocol);
                }, null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001),
                StrDictionary.GetClientDictionaryString(1990002), null, null, null);
            }
        }
        else
        {
            CG_TianJiBaoGe_Ask protocol = new CG_TianJiBaoGe_Ask();
            protocol.Type = 5;
            protocol.Param = m_Index;
            NetworkSystem.Instance.SendMessage(protocol);
        }
    }

    /// <summary>
    /// Plays every door tween forward from its start and loads the item hidden. After 1 second both
    /// effects move to the TYPE_TIP layer, showing red for the prize and white otherwise; after 1.3
    /// seconds the item appears, so it shows after the effect.
    /// </summary>
    public void PlayUnlockAnim(int itemId, int itemNumber, bool trueItem)
    {
        TweenPosition[] anims = gameObject.GetComponentsInChildren<TweenPosition>();
        for (int i = 0; i < anims.Length; ++i)
        {
            TweenPosition anim = anims[i];
            anim.enabled = true;
            anim.ResetToBeginning();
            anim.PlayForward();
        }
        TweenAlpha[] anims2 = gameObject.GetComponentsInChildren<TweenAlpha>();
        for (int i = 0; i < anims2.Length; ++i)
        {
            TweenAlpha anim = anims2[i];
            anim.enabled = true;
            anim.ResetToBeginning();
            anim.PlayForward();
        }

        CItem item = new CItem();
        item.ItemId = itemId;
        item.ItemCount = itemNumber;
        m_Item.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)EItemBitType.TreasurePanel));
        m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Item.SetItemQuality();
        m_Item.gameObject.SetActive(false);
        m_Timer = TimerManager.Inst.CreateTimer(1f, 0f, 1, false, (object o) => {
            SetParticleRenderSortingLayer(m_EffectWhite.transform, "TYPE_TIP");
            SetParticleRenderSortingLayer(m_EffectRed.transform, "TYPE_TIP");
            SetAllActive(m_EffectWhite.transform, !trueItem);
            SetAllActive(m_EffectRed.transform, trueItem);
        });
        m_Timer2 = TimerManager.Inst.CreateTimer(1.3f, 0f, 1, false, (object o) => {
            m_Item.gameObject.SetActive(true);
        });
        // Set immediately rather than when the timers finish, so clicks during the animation are
        // ignored.
        m_Unlock = true;
    }
}
