/*
 * Drives one cell of the treasure-hunt grid. Init reads the cell's code from AcTreasProInfoList at
 * its index, and SetHuntState turns that code into visuals: -1 shows the lock sprite, 1 and 3
 * fixed sprites, 4 the entry marker, -1 and 2 a box or point sprite, and any other value is shown
 * as an item icon with that id. A click dispatches on the same code. For code 2, DoHunt checks bag
 * space and the configured cost. An item shortfall goes through an optional confirm box and then
 * JudgeMoneyCost. Every path that sends the search request first stores this cell's index, and
 * SetExplosionEffect, driven by a broadcast event, plays only on the cell whose index matches that
 * stored value.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using System.Text;
using System;

/*
    挂接在动画寻宝单个寻宝物品组件下的挂接类。
* */
class AcTreasUIHuntItem : ComponentBase
{
    private GameObject m_ItemRoot;
    private GameObject m_SquareItemSmall;
    private GameObject m_bgBase;
    private GameObject m_EffectRoot;
    private GameObject m_EffectEnterAndExitRoot;
    private UISprite m_SprEnter;
    private UISprite m_SprExit;
    private UISprite m_SprBtnTreasItem;
    private UISprite m_SprItemLock;
    private UIButton m_BtnTreasItem;
    //-----------------------------------
    private int m_TreasId;
    /// <summary>
    /// Computed once in InitVar and passed to the icon's ChangeItem when the cell shows an item.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Codes -1 to 4 select a state; any other value is an item id that has already been found at
    /// this cell.
    /// </summary>
    private int m_HuntItemType;
    private int m_HuntItemIndex;
    private AcTreasureHuntData mHuntData;
    /// <summary>
    /// Set only by DoHunt on the item-shortfall path and read by JudgeMoneyCost after confirmation.
    /// Until then they hold -1 and -1 cast to the enum.
    /// </summary>
    private int m_YuanBaoCount;
    private Shark.MONEYTYPE m_MoneyType;
    private string mEffectBaseName;
    /// <summary>
    /// Group names suffixed with GetHashCode let each cell remove only its own base, entry and exit
    /// effects. The explosion group name has no suffix and is shared by every cell.
    /// </summary>
    private string mEffectBaseGroupName;
    private string mEffectExplosionName;
    private string mEffectExplosionGroupName;
    private string mEffectEnterName;
    private string mEffectEnterGroupName;
    private string mEffectExitGroupName;

    public override void Awake()
    {
        InitInspector();
        InitVar();        

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntItemExplosionEffect, SetExplosionEffect);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntItemExplosionEffect, SetExplosionEffect);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /*
        mTreasId：宝箱唯一标识。
        mData：要动画显示单个物品的宝箱数据信息。
        mIndex：当前要动画显示单个物品的寻宝物品坐标。
    * */
    public void Init(int mTreasId, AcTreasureHuntData mData, int mIndex)
    {
        // Null data returns before any field changes, so the cell keeps its previous state.
        if (mData == null) return;
        //-------------------------------
        m_TreasId = mTreasId;
        mHuntData = mData;
        // mIndex must be a valid position in AcTreasProInfoList; it is not range-checked.
        m_HuntItemType = mData.AcTreasProInfoList[mIndex];
        m_HuntItemIndex = mIndex;
        m_SprEnter.enabled = m_HuntItemType == 4;
        SetHuntState();
    }

    /*
    初始化监视器中的变量。
* */
    private void InitInspector()
    {
        AttributeList pAttrMap = GetAttrList();
        List<GameObject> tGameObjects = pAttrMap.m_lstGameObj;
        List<UISprite> tSprs = pAttrMap.m_lstSprite;

        m_ItemRoot = tGameObjects[0];
        m_SquareItemSmall = tGameObjects[1];
        m_bgBase = tGameObjects[2];
        m_EffectRoot = tGameObjects[3];
        m_EffectEnterAndExitRoot = tGameObjects[4];
        m_SprEnter = tSprs[0];
        m_SprExit = tSprs[1];
        m_SprBtnTreasItem = tSprs[2];
        m_SprItemLock = tSprs[3];
        m_BtnTreasItem = pAttrMap.m_lstUIButton[0];

        // Assigns the delegate rather than adding to it, replacing any earlier onClick on that
        // button object.
        UIEventListener.Get(m_BtnTreasItem.gameObject).onClick = OnBtnTreasItem;
    }

    /*
        初始化类内部变量。
    * */
    private void InitVar()
    {
        m_TreasId = -1;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11600);
        m_HuntItemType = -1;
        m_HuntItemIndex = -1;
        mHuntData = null;
        m_YuanBaoCount = -1;
        // A value of -1 forced into the enum marks the money type as unset.
        m_MoneyType = unchecked((Shark.MONEYTYPE)(-1));
        mEffectBaseName = "WSUIeffect/WS_UI_YJXB_01";
        mEffectBaseGroupName = "AcTreasHuntItemBaseGroupName" + GetHashCode();
        mEffectExplosionName = "WSUIeffect/WS_UI_YJXB_TB_01";
        mEffectExplosionGroupName = "AcTreasHuntItemGroupName";
        mEffectEnterName = "WSUIeffect/WS_UI_YJXB_RK_01";
        mEffectEnterGroupName = "AcTreasHuntEnterGroupName" + GetHashCode();
        mEffectExitGroupName = "AcTreasHuntExitGroupName" + GetHashCode();
    }

    /*
        重置监视器中的变量。
    * */
    private void ResetInspector()
    {
        m_ItemRoot = null;
        m_SquareItemSmall = null;
        m_bgBase = null;
        m_EffectRoot = null;
        m_EffectEnterAndExitRoot = null;
        m_SprEnter = null;
        m_SprExit = null;
        m_SprBtnTreasItem = null;
        m_SprItemLock = null;
        m_BtnTreasItem = null;
    }

    /*
        重置类内部变量。
    * */
    private void ResetVar()
    {
        m_TreasId = -1;
        m_BitNum = -1;
        m_HuntItemType = -1;
        m_HuntItemIndex = -1;
        mHuntData = null;
        m_YuanBaoCount = -1;
        m_MoneyType = unchecked((Shark.MONEYTYPE)(-1));
        mEffectBaseName = "";
        mEffectBaseGroupName = "";
        mEffectExplosionName = "";
        mEffectExplosionGroupName = "";
        mEffectEnterName = "";
        mEffectEnterGroupName = "";
        mEffectExitGroupName = "";
    }    

    /*
        寻宝物品按钮点击响应。
    * */
    private void OnBtnTreasItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        // Code 4 and item-id codes fall through with only the click sound; for item ids the button
        // is hidden anyway.
        switch (m_HuntItemType)
        {
            case -1:
                MessageTipManager.ShowTips(2120025);
                break;
            case 1:
                MessageTipManager.ShowTips(2120026);
                break;
            case 2:
                DoHunt();
                break;
            case 3:
                // Looks up the hunt one position after this one. If its data is already available,
                // the show event is fired for it. Otherwise that position is stored as the current
                // selection and the open-UI handler is run.
                int huntIndex = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
                int enterHuntId = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(huntIndex + 1);
                AcTreasureHuntData enterData = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntDataById(enterHuntId, true);

                if (enterData != null)
                    CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, enterHuntId, true);
                else
                {
                    GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedIndex = huntIndex + 1;
                    CG_OpenSearchAncientSealUI_RetHandler.Execute();
                }
                break;
        }
    }   

    /*
    爆炸动画显示
* */
    private void SetExplosionEffect()
    {
        // Every cell receives the event. Only the cell matching CurSelectedHuntItemIndex, stored
        // just before the search request was sent, plays the effect.
        if (GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex != m_HuntItemIndex) return;

        EffectManager.Instance.CreateEffect(mEffectExplosionName, m_EffectRoot, 0, mEffectExplosionGroupName, 1000);
    }

    /*
    设置按钮显示状态。
* */
    private void SetHuntState()
    {
        // Resets to a baseline first: the item root is hidden, the button shown, markers
        // recomputed, the sprite cleared and this cell's three effect groups removed. This keeps a
        // re-Init from leaving stale visuals.
        SetHuntVis(false);
        m_SprItemLock.enabled = m_HuntItemType == -1;
        m_SprExit.enabled = m_HuntItemType == 3;
        m_SprBtnTreasItem.spriteName = "";
        EffectManager.Instance.RemoveByGroupName(mEffectBaseGroupName);
        EffectManager.Instance.RemoveByGroupName(mEffectEnterGroupName);
        EffectManager.Instance.RemoveByGroupName(mEffectExitGroupName);

        switch(m_HuntItemType)
        {
            case 1:
                m_SprBtnTreasItem.spriteName = "pic_point3";
                break;
            case 3:                
                m_SprBtnTreasItem.spriteName = "pic_point_exit";    //退出状态要统一。
                EffectManager.Instance.CreateEffect(mEffectEnterName, m_EffectEnterAndExitRoot, 0, mEffectExitGroupName); 
                break;
            case 4://退出状态图片要贴到参与上。
                m_SprBtnTreasItem.spriteName = "pic_point_exit";
                EffectManager.Instance.CreateEffect(mEffectEnterName, m_EffectEnterAndExitRoot, 0, mEffectEnterGroupName);
                break;
            case -1:
            case 2:
                // Cells listed in mBigAwPos get the box sprite plus the base effect. Other cells
                // alternate by parity, so index 4 becomes pic_point1 and index 5 becomes
                // pic_point2.
                if(mHuntData.mBigAwPos.ContainsKey(m_HuntItemIndex))
                {
                    EffectManager.Instance.CreateEffect(mEffectBaseName, m_bgBase, 0, mEffectBaseGroupName);
                    m_SprBtnTreasItem.spriteName = "pic_box";
                }
                else
                {
                    // The builder comes from a pool and goes back after ToString, so it must not
                    // be used after Recycle.
                    StringBuilder tSb = MyStrBuilder.Get();
                    tSb.Append("pic_point");
                    tSb.Append(m_HuntItemIndex % 2 == 0 ? 1 : 2);   //偶数1，奇数2。
                    string mSprStyle = tSb.ToString();
                    MyStrBuilder.Recycle(tSb);
                    m_SprBtnTreasItem.spriteName = mSprStyle;
                }
                break;
            default://寻找到物品，根据物品id显示图标。
                // The code is used as the item id. The count comes from AcTreasBigAwStList at
                // index*2+1, so that list holds two entries per cell. For example, cell 3 reads
                // element 7. If that element is missing, the count stays at CItem's default.
                UIItemCtrl mIcon = CheckAndAddComp<UIItemCtrl>(m_SquareItemSmall);
                Games.Item.CItem mItem = new Games.Item.CItem();
                mItem.ItemId = m_HuntItemType;
                if (m_HuntItemIndex * 2 + 1 < mHuntData.AcTreasBigAwStList.Count)   //防止错误查找物品数量。
                    mItem.ItemCount = mHuntData.AcTreasBigAwStList[m_HuntItemIndex * 2 + 1];
                mItem.BindFlag = true;
                mIcon.ChangeItem(mItem, m_BitNum);
                mIcon.SetBtnOnClickNoneBtnAndNoneGetPath();
                // Shows the item root and hides the button, so a cell with a found item no longer
                // takes clicks.
                SetHuntVis(true);
                if (mHuntData.mBigAwPos.ContainsKey(m_HuntItemIndex))   //如果该物品为大奖物品，则添加底图。
                {
                    EffectManager.Instance.CreateEffect(mEffectBaseName, m_bgBase, 0, mEffectBaseGroupName);
                }
                break;
        }

        m_SprBtnTreasItem.MakePixelPerfect();
        //解决点击的首次图片变化问题。
        m_BtnTreasItem.normalSprite = m_SprBtnTreasItem.spriteName;
    }

    /*
    设置物品搜寻完成状态下的按钮和物品可见状态。
* */
    private void SetHuntVis(bool isDone)
    {
        // Each object is toggled only when its state differs. The item root follows isDone and the
        // button is always the opposite.
        if (m_ItemRoot.activeSelf != isDone)
            m_ItemRoot.SetActive(isDone);
        if (m_BtnTreasItem.gameObject.activeSelf == isDone)
            m_BtnTreasItem.gameObject.SetActive(!isDone);
    }

    /*
    判断该位置明宝是否可寻找。
* */
    private void DoHunt()
    {
        // At least one free bag slot is required before any cost is checked.
        if(GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(2120028);
            return;
        }

        Tab_ActivityAncientSealSearch poolConfig = Shark.DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(m_TreasId);
        if (poolConfig == null) return;

        // MoneyType 1 checks gold and 2 checks diamonds against CostNum. Type 3 checks the count
        // of item CcurPrice. Any other type skips the cost check and sends the request.
        switch(poolConfig.MoneyType)
        {
            case 1:
                long moneyGolds = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_GOLD);
                if (moneyGolds < poolConfig.CostNum)
                {
                    MessageTipManager.ShowTips(3103);
                    return;
                }
                break;
            case 2:
                long moneyDiamond = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_DIAMOND);
                if (moneyDiamond < poolConfig.CostNum)
                {
                    MessageTipManager.ShowTips(3116);
                    return;
                }
                break;
            case 3:
                int demond = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(poolConfig.CcurPrice);
                if (demond < poolConfig.CostNum)
                {
                    // The missing items are converted into currency. With CostNum 5, 2 held and
                    // UnlcokMoneyNum 10, the top-up is 30 of m_MoneyType. If UnlcokMoneyType is
                    // neither 1 nor 2, m_MoneyType keeps its previous value.
                    int diff = poolConfig.CostNum - demond;
                    m_YuanBaoCount = diff * poolConfig.UnlcokMoneyNum;
                    if (poolConfig.UnlcokMoneyType == 1)
                        m_MoneyType = MONEYTYPE.MONEYTYPE_GOLD;
                    else if (poolConfig.UnlcokMoneyType == 2)
                        m_MoneyType = MONEYTYPE.MONEYTYPE_DIAMOND;

                    // ID / 1000 picks one of four remember-choice flags. For example, ID 2005 uses
                    // IsCheckSelected2. An ID outside 1000–4999 matches no case and returns
                    // without sending anything.
                    switch (poolConfig.ID / 1000)
                    {
                        case 1:
                            if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected)
                            {
                                string content1 = StrDictionary.GetClientDictionaryString(2120031);
                                string title1 = "";
                                Tab_CommonItem tItemInfo = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(poolConfig.CcurPrice);
                                if (tItemInfo != null)
                                    title1 = StrDictionary.GetClientDictionaryString(2120030, tItemInfo.Name, tItemInfo.Name, m_YuanBaoCount);
                                // The current flag is passed as the box's checkbox state. Only OK
                                // continues, through OkCallBack; there is no cancel callback.
                                MessageBoxLogic.OpenOptionOkCancelBox(title1, null, OkCallBack, null, content1, NGUIText.Alignment.Center, -1, -1, null, null,
                                    GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected);
                            }
                            else
                            {
                                JudgeMoneyCost();
                            }
                            break;
                        case 2:
                            if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2)
                            {
                                string content2 = StrDictionary.GetClientDictionaryString(2120031);
                                string title2 = "";
                                Tab_CommonItem tItemInfo = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(poolConfig.CcurPrice);
                                if (tItemInfo != null)
                                    title2 = StrDictionary.GetClientDictionaryString(2120030, tItemInfo.Name, tItemInfo.Name, m_YuanBaoCount);
                                MessageBoxLogic.OpenOptionOkCancelBox(title2, null, OkCallBack2, null, content2, NGUIText.Alignment.Center, -1, -1, null, null,
                                    GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2);
                            }
                            else
                            {
                                JudgeMoneyCost();
                            }
                            break;
                        case 3:
                            if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3)
                            {
                                string content3 = StrDictionary.GetClientDictionaryString(2120031);
                                string title3 = "";
                                Tab_CommonItem tItemInfo = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(poolConfig.CcurPrice);
                                if (tItemInfo != null)
                                    title3 = StrDictionary.GetClientDictionaryString(2120030, tItemInfo.Name, tItemInfo.Name, m_YuanBaoCount);
                                MessageBoxLogic.OpenOptionOkCancelBox(title3, null, OkCallBack3, null, content3, NGUIText.Alignment.Center, -1, -1, null, null,
                                    GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3);
                            }
                            else
                            {
                                JudgeMoneyCost();
                            }
                            break;
                        case 4:
                            if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4)
                            {
                                string content4 = StrDictionary.GetClientDictionaryString(2120031);
                                string title4 = "";
                                Tab_CommonItem tItemInfo = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(poolConfig.CcurPrice);
                                if (tItemInfo != null)
                                    title4 = StrDictionary.GetClientDictionaryString(2120030, tItemInfo.Name, tItemInfo.Name, m_YuanBaoCount);
                                MessageBoxLogic.OpenOptionOkCancelBox(title4, null, OkCallBack4, null, content4, NGUIText.Alignment.Center, -1, -1, null, null,
                                    GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4);
                            }
                            else
                            {
                                JudgeMoneyCost();
                            }
                            break;
                    }                   
                    // Every shortfall returns here, so in that case the request can only be sent
                    // through JudgeMoneyCost.
                    return;
                }
                break;
        }

        // Stores the selected cell before the request so the later explosion event can find this
        // cell.
        int index = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex = m_HuntItemIndex;
        CG_SearchAncientSeal_RetHandler.Execute(index, m_HuntItemIndex);
    }

    /*
    仙石询问框回调
* */
    void OkCallBack(object param)
    {
        // The box returns its checkbox state as a bool. Storing it skips the box next time for
        // this ID group.
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected = (bool)param;
        JudgeMoneyCost();
    }
    void OkCallBack2(object param)
    {
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2 = (bool)param;
        JudgeMoneyCost();
    }
    void OkCallBack3(object param)
    {
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3 = (bool)param;
        JudgeMoneyCost();
    }
    void OkCallBack4(object param)
    {
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4 = (bool)param;
        JudgeMoneyCost();
    }

    private void JudgeMoneyCost()
    {
        // Compares the balance of the chosen currency with the top-up computed in DoHunt.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)m_MoneyType) < m_YuanBaoCount)
        {
            MessageTipManager.ShowTips(2120029);
            return;
        }

        // When this mission flag is set, Level2PwdUnLock opens instead and no request is sent.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.eNewBeeGuide_AncientSeal))
        {
            UIManager.ShowUI(UIInfo.Level2PwdUnLock);
            return;
        }

        //判断是否购买。
        int index = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
        // Repeats DoHunt's final steps so both paths record the selected cell before the request.
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex = m_HuntItemIndex;
        CG_SearchAncientSeal_RetHandler.Execute(index, m_HuntItemIndex);
    }
}
