/*
 * Shows one purchase row in the guardian panel. Init stores the row's bind-currency and regular
 * shop ids and shows both prices from Tab_ShopItem. It then builds the description and picks the
 * name sprite and effect offset for the kind. The row shows either the two buy buttons or the
 * bought marker, and if the item is not owned a repeating timer cycles random tip bubbles. A buy
 * click checks the player's money in that shop entry's currency, then either opens the recharge
 * tip and closes the panel or sends a buy request for one item. Disabling removes the timer, and
 * destroying clears the references and state.
 */
using UnityEngine;
using System;
using Games.Item;
using Shark;

public class ShouHuChangeTag : ComponentBase
{
    private GameObject m_BtnBindMoney;
    private GameObject m_BtnMoney;
    private GameObject m_BtnHaveBought;
    private GameObject m_EffectRoot;
    private UILabel m_LabBtnBindMoney;
    private UILabel m_LabBtnMoney;
    private UILabel m_LabDes;
    private UILabel m_LabTipsDialog;
    private TweenAlpha m_TwnAlphaTipsDialog;
    private UISprite m_SprName;
    private string[] m_ResNames;
    /// <summary>
    /// True for the Ying row; it selects text 9704 instead of 9705, sprite index 0 instead of 1,
    /// and effect x 69 instead of 50.
    /// </summary>
    private bool m_IsExpAddShouHu;
    private int m_ShopBindId = -1;
    private int m_ShopId = -1;
    /// <summary>
    /// -1 means no timer is running; InitTimerDialog creates one only in that state and DisVar sets
    /// it back.
    /// </summary>
    private int timerID = -1;
    /// <summary>
    /// Countdown for the tip cycle in UpdateTips; starting at 0 makes the first tick show a tip.
    /// </summary>
    private int leftTime = 0;
    private int lastRandomId = 0;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    { }

    public override void OnDisable()
    {
        DisVar();
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    public void Init(int nShopBindId, int nShopId, bool isExpAddShouHu, bool isHave, CItem cItem, int nTime)
    {
        m_ShopBindId = nShopBindId;
        m_ShopId = nShopId;
        m_IsExpAddShouHu = isExpAddShouHu;

        // A missing shop row leaves the price at -1, and that is what the label shows.
        int gold = -1;
        MONEYTYPE goldMoneyType;
        GetTabShopItem(nShopBindId, out gold, out goldMoneyType);
        m_LabBtnBindMoney.text = gold.ToString();
        GetTabShopItem(nShopId, out gold, out goldMoneyType);
        m_LabBtnMoney.text = gold.ToString();

        string strTemp = string.Empty;
        // Not owned shows the full duration in days; owned shows the remaining days from
        // GetShouHuRemain.
        if (!isHave)
            strTemp = StrDictionary.GetClientDictionaryString(9712, nTime);
        else
        {
            strTemp = StrDictionary.GetClientDictionaryString(9713, GetShouHuRemain(cItem));
        }

        m_LabDes.text = StrDictionary.GetClientDictionaryString(isExpAddShouHu ? 9704 : 9705, strTemp);
        m_SprName.spriteName = m_ResNames[isExpAddShouHu ? 0 : 1];
        SetBuyState(isHave);
        InitTimerDialog(isHave);

        if (isExpAddShouHu)
        {
        
            m_EffectRoot.transform.localPosition = new Vector3(69f, -35f, 0f);
        }
        else
        {
            m_EffectRoot.transform.localPosition = new Vector3(50f, -35f, 0f);
        }
    }

    private void InitInspector()
    {
        AttributeList mAttrList = GetAttrList();

        m_BtnBindMoney = mAttrList.m_lstGameObj[0];
        m_BtnMoney = mAttrList.m_lstGameObj[1];
        m_BtnHaveBought = mAttrList.m_lstGameObj[2];
        m_EffectRoot = mAttrList.m_lstGameObj[3];
        m_LabBtnBindMoney = mAttrList.m_lstLabel[0];
        m_LabBtnMoney = mAttrList.m_lstLabel[1];
        m_LabDes = mAttrList.m_lstLabel[2];
        m_LabTipsDialog = mAttrList.m_lstLabel[3];
        m_TwnAlphaTipsDialog = mAttrList.m_lstLabel[3].gameObject.GetComponent<TweenAlpha>();
        m_SprName = mAttrList.m_lstSprite[0];

        // Assigning onClick replaces any earlier listener on these buttons.
        UIEventListener.Get(m_BtnBindMoney).onClick = OnBtnBindMoney;
        UIEventListener.Get(m_BtnMoney).onClick = OnBtnMoney;
    }


    private void InitVar()
    {
        m_ResNames = new string[2];
        m_ResNames[0] = "shouhuname01";
        m_ResNames[1] = "shouhuname02";
    }

    private void ResetInspector()
    {
        m_BtnBindMoney = null;
        m_BtnMoney = null;
        m_BtnHaveBought = null;
        m_EffectRoot = null;
        m_LabBtnBindMoney = null;
        m_LabBtnMoney = null;
        m_LabDes = null;
        m_LabTipsDialog = null;
        m_SprName = null;
        m_TwnAlphaTipsDialog = null;
    }

    private void ResetVar()
    {
        m_ResNames = null;
        m_ShopBindId = -1;
        m_ShopId = -1;
        m_IsExpAddShouHu = false;
        leftTime = 0;
        lastRandomId = 0;
    }

    private void DisVar()
    {
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }

    private void OnBtnBindMoney(GameObject go)
    {
        EventBtnClick(m_ShopBindId);
    }

    private void OnBtnMoney(GameObject go)
    {
        EventBtnClick(m_ShopId);
    }

    private void GetTabShopItem(int shopId, out int payGold, out MONEYTYPE goldType)
    {
        // EndMoneyType is the "no shop row" marker that EventBtnClick checks before buying.
        payGold = -1;
        goldType = MONEYTYPE.EndMoneyType;
        Tab_ShopItem mShopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(shopId);
        if (mShopItem == null) return;
        payGold = mShopItem.PayGold;
        goldType = (MONEYTYPE)mShopItem.GoldType;
    }


    private void SetBuyState(bool isHave = true)
    {
        // isHave true hides both price buttons and shows the bought marker; false does the
        // reverse. The activeSelf checks skip calls that would change nothing.
        if (m_BtnBindMoney.activeSelf == isHave)
            m_BtnBindMoney.SetActive(!isHave);
        if (m_BtnMoney.activeSelf == isHave)
            m_BtnMoney.SetActive(!isHave);
        if (m_BtnHaveBought.activeSelf != isHave)
            m_BtnHaveBought.SetActive(isHave);
    }

    private void SetLabTipsDialog(int diaId)
    {
        if (m_LabTipsDialog == null || m_LabTipsDialog.gameObject == null)
            return;
        // Shows the label and restarts the fade-in tween from its beginning.
        m_LabTipsDialog.text = StrDictionary.GetClientDictionaryString(diaId);
        SetLabTipsDialogState(true);
        m_TwnAlphaTipsDialog.enabled = true;
        m_TwnAlphaTipsDialog.PlayForward();
        m_TwnAlphaTipsDialog.ResetToBeginning();
    }

    private void SetLabTipsDialogState(bool flag)
    {
        if (m_LabTipsDialog != null && m_LabTipsDialog.gameObject != null && m_LabTipsDialog.gameObject.activeSelf != flag)
            m_LabTipsDialog.gameObject.SetActive(flag);
    }



    /// <summary>
    /// Runs once per timer tick in a six-tick cycle. From 0 it drops to -1, resets to 5 and shows a
    /// tip. At 4 the tween is stopped, at 1 it plays in reverse, and at 0 the label is hidden. The
    /// int Range gives 9707 or 9708, and a repeat of the last id shows no new bubble for that
    /// cycle.
    /// </summary>
    private void UpdateTips(object obj)
    {
        leftTime--;
        if (leftTime < 0)
        {
            leftTime = 5;
            int randomId = UnityEngine.Random.Range(9707, 9709);
            if (randomId != lastRandomId)
            {
                SetLabTipsDialog(randomId);
                lastRandomId = randomId;
            }
        }

        if (leftTime == 0)
        {
            SetLabTipsDialogState(false);
        }

        if (leftTime == 4)
            m_TwnAlphaTipsDialog.enabled = false;
        if (leftTime == 1)
        {
            m_TwnAlphaTipsDialog.enabled = true;
            m_TwnAlphaTipsDialog.PlayReverse();
            m_TwnAlphaTipsDialog.ResetToBeginning();
        }
    }

    private void InitTimerDialog(bool isHave)
    {
        SetLabTipsDialogState(false);
        // A row that is already owned never starts the tip timer, and an existing timer is not
        // duplicated.
        if (timerID == -1 && !isHave)
        {
            // Each row draws its own start value between 0 and 2 for the timer.
            float delay = UnityEngine.Random.Range(0f, 2f);
            timerID = TimerManager.Inst.CreateTimer(delay, 1f, -1, false, UpdateTips);
        }
    }

    private void EventBtnClick(int nShopId)
    {
        int payGoldNumber;
        MONEYTYPE goldMoneyType;
        GetTabShopItem(nShopId, out payGoldNumber, out goldMoneyType);
        // Stops when the shop row is missing.
        if (goldMoneyType == MONEYTYPE.EndMoneyType) return;
        long n = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)goldMoneyType);
        if (payGoldNumber > n)
        {
            // When the player cannot afford it, the recharge tip opens and is told whether the
            // missing currency is RMB, and the guardian panel closes.
            UIManager.ShowUI(UIInfo.TipRecharge, (bSync, vParam) =>
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetRechargeTipsLabel, goldMoneyType == MONEYTYPE.RMB);
            });
            UIManager.CloseUI(UIInfo.ShouHuChange);
            return;
        }

        CG_ShopBuy_Ask vNetData = new CG_ShopBuy_Ask();
        vNetData.moneyType = (int)goldMoneyType;
        vNetData.shopItemId = nShopId;
        vNetData.shopItemNum = 1;
        NetworkSystem.Instance.SendMessage(vNetData);
    }


    /// <summary>
    /// ActiveTime is in milliseconds, and multiplying by 10000 gives 100 ns ticks; both DateTimes
    /// share the same base, so only their difference matters. Days are truncated: 3.5 days left
    /// gives 3, and less than one day gives 0.
    /// </summary>
    private int GetShouHuRemain(CItem m_EquipItem)
    {
        int nTime = 0;
        long time = m_EquipItem.ActiveTime;
        long currTime = ServerTimeHelper.CurServerTime;
        if (time == -1)
        {
            // An ActiveTime of -1 is treated as two hours from now, which is under a day and so
            // yields 0.
            time = (currTime + 2 * 3600000L) * 10000;
        }
        else
        {
            time = time * 10000;
        }
        
        DateTime otherDateTime = new DateTime(time);
        DateTime currDateTime = new DateTime(currTime * 10000);

        long t = time - currTime * 10000;
        // An expired item or no time left returns 0.
        if (t > 0)
        {
            TimeSpan ts1 = new TimeSpan(otherDateTime.Ticks);
            TimeSpan ts2 = new TimeSpan(currDateTime.Ticks);
            TimeSpan ts3 = ts1.Subtract(ts2).Duration();
            if (ts3.Days > 0)
            {
                nTime = ts3.Days;
            } 
        }


        return nTime;
    }
}
