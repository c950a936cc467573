/*
 * Drives a fourteen-tab daily gift panel. Each tab's claimed state is a bit in one mission data
 * value, and a day count from another mission data value decides which tabs can be claimed yet.
 * Awake wires child objects by index from the attribute list and builds the tabs, then calls
 * OnEnable, which registers the reward event and runs Init. Init selects the first unclaimed tab,
 * and the chain UpdateTagList → UpdatePanel refreshes the tab marks, claim buttons, reward items,
 * title and 3D preview, after which MoveTo scrolls the tab strip. The claim button sends a
 * request, and the registered event callback runs Init again; nTagId, the selected tab, is shared
 * by nearly every method.
 */
using Common;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
class SevenGiftPanel : ComponentBase
{
    /// <summary>
    /// Holds the fourteen title objects, indexed by tab id in UpdateLabe1List, so their order must
    /// match tab order: attribute list entries 0–6 followed by 18–24.
    /// </summary>
    public List<GameObject> LabelList = new List<GameObject>();

    private bool bMoveTo = false;
    /// <summary>
    /// Clip offset on x for the tab strip. It survives between MoveTo calls, which apply it even
    /// when no new shift is computed.
    /// </summary>
    private float TagPos = 0.0f;
    private float OldPos = 0.0f;
    private List<TweenRotation> m_tagRotationList = new List<TweenRotation>();
    /// <summary>
    /// Width in pixels of one tab slot, used by both the scroll math in MoveTo and the
    /// visible-range math in ResetTweenOnShowChildUI.
    /// </summary>
    private int m_tagWidth = 110;

    public GameObject m_allAwardItemCtrl;
    public GameObject m_ItemList;
    /// <summary>
    /// Empty node created once in Awake and passed with m_ItemList to NGUITools.HideChildren and
    /// GetChild whenever the reward item list is rebuilt.
    /// </summary>
    private GameObject itemRoot01;
    public GameObject m_TagList;
    public GameObject m_Opened;
    public GameObject m_CanOpen;
    public GameObject m_NoOpen;
    private GameObject m_closeBtn;
    public UILabel m_FakeObjNameLabel;
    private UIScrollView m_tagScrollView;

    public Games.FakeObject.FakeObject m_BigIcon;
    public UITexture m_TexFakeObj;
    /// <summary>
    /// Selected tab index, 0 to 13, set by Init, GetTagId and the tab click handlers.
    /// </summary>
    private int nTagId;

    /// <summary>
    /// Passed to every reward item's ChangeItem call in InitItem.
    /// </summary>
    private int m_BitNum;




    private string WingIdleClipName = "ui_show_01";
    private Animation vWingAnimation;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6502);

        if(itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        AttributeList mAttrList = GetAttrList();
        List<GameObject>mLabelList= mAttrList.m_lstGameObj;
        
         LabelList.Add(mLabelList[0]);
         LabelList.Add(mLabelList[1]);
         LabelList.Add(mLabelList[2]);
         LabelList.Add(mLabelList[3]);
         LabelList.Add(mLabelList[4]);
         LabelList.Add(mLabelList[5]);
         LabelList.Add(mLabelList[6]);
         LabelList.Add(mLabelList[18]);
         LabelList.Add(mLabelList[19]);
         LabelList.Add(mLabelList[20]);
         LabelList.Add(mLabelList[21]);
         LabelList.Add(mLabelList[22]);
         LabelList.Add(mLabelList[23]);
         LabelList.Add(mLabelList[24]);

        // The remaining attribute list entries map to fixed roles, so the prefab's list order must
        // not change.
        m_allAwardItemCtrl = mLabelList[7];
        m_ItemList = mLabelList[8];
        m_TagList = mLabelList[9];
        m_Opened = mLabelList[10];
        m_CanOpen = mLabelList[11];
        m_NoOpen = mLabelList[12];
        m_FakeObjNameLabel = mLabelList[13].GetComponent<UILabel>();
        m_TexFakeObj = mLabelList[14].GetComponent<UITexture>();
        m_closeBtn = mLabelList[15];
        m_tagScrollView = mLabelList[25].GetComponent<UIScrollView>();

        int num = Utils.GetBitNumOfItemShowTypeList(6501);
        m_tagRotationList.Clear();
        Transform mTagGrid = m_TagList.transform;
        // Tab children are named "0" to "13". m_tagRotationList is filled in that same order, so
        // its index equals the tab id, which ResetTweenOnShowChildUI relies on.
        for (int i = 0; i < 14; i++)
        {
            Transform mObj = mTagGrid.Find(i.ToString());
            m_tagRotationList.Add(mObj.GetComponent<TweenRotation>());
            UIEventListener.Get(mObj.Find("UnActive/Bg").gameObject).onClick = OnClickUnActiveTag;
            // Dictionary id 63001 + i gives each tab its text, e.g. tab 3 uses 63004.
            // UpdateFakeObj reuses the same id for the preview's name label.
            string content = StrDictionary.GetClientDictionaryString(63001 + i);
            mObj.Find("Active/TextBg/Label").GetComponent<UILabel>().text = content;
            mObj.Find("UnActive/TextBg/Label").GetComponent<UILabel>().text = content;
            // Only tabs 12 and 13 have icons that depend on the player. Tab 13 adds Sex to MenPai,
            // so with MenPai 20 and Sex 1 its sprite is "SevenDayGift14_icon_21", and tab 12's is
            // "SevenDayGift13_icon_20".
            if (i >= 12)
            {
                int id = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
                if (i == 13)
                {
                    id += GameManager.gameManager.PlayerDataPool.AttrData.Sex;
                }
                string tex = "SevenDayGift" + (i + 1).ToString() + "_icon_" + id.ToString();
                mObj.Find("Active/RewardIcon").GetComponent<UISprite>().spriteName = tex;
                mObj.Find("UnActive/RewardIcon").GetComponent<UISprite>().spriteName = tex;
            }

            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SevenGift_03_Select", mObj.Find("Active/RedPoint/Effect").gameObject, 0, "SevenDayGiftEffect");
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SevenGift_01_tishi", mObj.Find("UnActive/RedPoint/Effect").gameObject, 0, "SevenDayGiftEffect");
        }
        NGUITools.AddChild(mLabelList[16], mLabelList[17]);
        UIEventListener.Get(m_CanOpen.transform.Find("Bg").gameObject).onClick = OnClickOpen;
        UIEventListener.Get(m_closeBtn).onClick = OnClickClose;
        // Called by hand here so that the event registration and the first Init(true) run after
        // every reference above is assigned.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Paired with the UnRegisterEvent in OnDisable, so each enable and disable stays balanced.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckSevenDayRedPoint, GetRewardSuccess);
        Init(true);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckSevenDayRedPoint, GetRewardSuccess);


        if (m_BigIcon != null)
        {
            m_BigIcon.HideFakeObj();
        }
    }

    public override void Update()
    {
        // Tab 2's preview model has an idle clip that is kept looping from here.
        if (nTagId == 2)
        {
            PlayWingAnim(m_BigIcon, WingIdleClipName);
        }
    }





    /// <summary>
    /// 移动tag栏到目标id
    /// </summary>
    public void MoveTo(int nId, bool isInit)
    {
        Transform tag = m_TagList.transform;
        GameObject target = tag.GetChild(nId).gameObject;
        // The strip should show the target plus the next four tabs, capped at tab 13. maxnum *
        // m_tagWidth is the right edge that must be visible.
        int maxnum = nId + 5;
        if (maxnum > 13)
        {
            maxnum = 13;
        }

        if (target != null)
        {
            if (m_tagScrollView.GetComponent<UIPanel>() != null)
            {
                // Worked case: nId 3, view width 440, clip offset 0 gives maxnum 8. Since 440 <
                // 880, TagPos = 880 − 440 = 440, plus 54 = 494, and the strip's local x becomes
                // −494 + 65 = −429.
                if (m_tagScrollView.GetComponent<UIPanel>().GetViewSize().x - m_tagScrollView.GetComponent<UIPanel>().clipOffset.x < maxnum * m_tagWidth)
                {
                    TagPos = maxnum * m_tagWidth - m_tagScrollView.GetComponent<UIPanel>().GetViewSize().x;
                    bMoveTo = true;
                    if (nId >= 10)
                    {
                        TagPos += 74;
                    }
                    TagPos += 54;
                }
                // Runs whether or not a new TagPos was computed. When the target already fits, the
                // previous offset (0 on first use) is reapplied.
                m_tagScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(TagPos, 0);
                m_tagScrollView.transform.localPosition = new Vector2(-TagPos + 65, 146);
            }
        }

        // The tab flip animation plays only on the initial open, not after a reward or other
        // refresh.
        if (isInit)
        {
            ResetTweenOnShowChildUI();
        }
    }

    //页签css动画
    private void ResetTweenOnShowChildUI()
    {
        int A = 0; //显示内容的起始文字行
        int B = 0; //显示内容的末尾文字行

        float clipOffsetX = m_tagScrollView.GetComponent<UIPanel>().clipOffset.x;
        float viewSizeX = m_tagScrollView.GetComponent<UIPanel>().GetViewSize().x;

        Transform tagTransform = m_TagList.transform;
        // A is the first tab whose right edge reaches the clip offset, meaning the first tab at
        // least partly visible.
        for (int i = 0; i < tagTransform.childCount; i++)
        {
            if ((i + 1) * m_tagWidth >= clipOffsetX)
            {
                A = i;
                break;
            }
        }

        // B is the last tab whose right edge fits inside the visible area.
        for (int i = 0; i < tagTransform.childCount; i++)
        {
            if ((i + 1) * m_tagWidth <= clipOffsetX + viewSizeX)
            {
                B = i;
            }
        }

        // A partly shown tab after B counts as visible when more than 8 px of it shows. Example:
        // offset 494 and view 440 give A = 4 and B = 7, and 934 − 880 = 54 > 8 raises B to 8.
        if ((clipOffsetX + viewSizeX) - (B + 1) * m_tagWidth > 8)
        {
            B += 1;
        }

        // Visible tabs start their rotation tween in a stagger, 0.06 s apart from 0.1 s, so tabs
        // 4–8 start at 0.1, 0.16, … 0.34 s. The other tabs have the tween disabled and their
        // rotation reset to zero.
        for (int i = 0; i < m_tagRotationList.Count; i++)
        {
            Transform tag = tagTransform.GetChild(i);
            if (i >= A && i <= B)
            {
                m_tagRotationList[i].delay = 0.1f + 0.06f * (i - A);
                m_tagRotationList[i].enabled = true;
            }
            else
            {
                m_tagRotationList[i].enabled = false;
                tag.localEulerAngles = Vector3.zero;
            }
        }
    }

    private void PlayWingAnim(Games.FakeObject.FakeObject vFakeObj, string sActionName)
    {
        if (vFakeObj == null)
        { return; }

        if (vFakeObj.ObjAnim == null)
        { return; }

        // The Animation is looked up under the model once, then reused from vWingAnimation on
        // later calls.
        if (vWingAnimation == null)
        {
            vWingAnimation =
                vFakeObj.ObjAnim.transform.GetComponentInChildren<Animation>();
        }

        if (vWingAnimation != null)
        {
            // Play is called only when the idle clip is not already playing, so calling this every
            // Update does not restart the clip.
            if (!vWingAnimation.IsPlaying(WingIdleClipName))
            {
                vWingAnimation.Play(WingIdleClipName);
            }
        }
    }
    #region 初始化

    void GetRewardSuccess()
    {
        Transform mTagGrid = m_TagList.transform;
        // Plays a claim feedback effect on the tab that was just selected, before Init moves
        // nTagId on.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_SevenGift_04_lingqufankui", mTagGrid.Find(nTagId.ToString()).Find("Active/RedPoint/Effect").gameObject, 0, "SevenDayGiftEffect", 800);

        // Tab 13 is the last one, so after claiming it there is no later tab to scroll to.
        if (nTagId == 13)//14-1=13
        {
            Init(false, false);
        }
        else
        {
            Init(false, true);
        }

    }

    public void Init(bool isInit, bool isMove = true)
    {
        // Always reselects the first unclaimed tab. A tab the player picked by hand is dropped on
        // each Init.
        nTagId = GetTagId();
        Transform mTag = m_TagList.transform;
        // Every tab must be reset to its inactive look first, or a previously selected tab would
        // stay highlighted.
        CloseAllTag();
        mTag.GetChild(nTagId).Find("Active").gameObject.SetActive(true);
        mTag.GetChild(nTagId).Find("UnActive").gameObject.SetActive(false);
        UpdateTagList();
        if (isMove)
        {
            MoveTo(nTagId, isInit);
        }

    }

    public void OnClickUnActiveTag(GameObject go)
    {
        // The listener is on "UnActive/Bg", so two parents up is the tab root, whose name is its
        // index.
        go = go.transform.parent.parent.gameObject;
        nTagId = int.Parse(go.name);
        CloseAllTag();
        go.transform.Find("Active").gameObject.SetActive(true);
        go.transform.Find("UnActive").gameObject.SetActive(false);
        // Refreshes only the detail area; the tab marks are left as they are.
        UpdatePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    private void OnClickActivityTag(GameObject go)
    {
        go = go.transform.parent.parent.gameObject;
        nTagId = int.Parse(go.name);
        int bitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Activity_7DayGift);
        // A claim is sent only for a tab that is unclaimed and whose index is below the number of
        // days already available.
        bool isOpen = BitOperator.GetBitFlag(bitFlag, nTagId);
        if (!isOpen)
        {
            int maxdays = GetMaxDays();
            if (nTagId < maxdays)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
                CG_RewardType msg = new CG_RewardType();
                msg.Type = 5;
                msg.nParam1 = nTagId;
                NetworkSystem.Instance.SendMessage(msg);
            }
        }
    }

    //获取tagId
    public int GetTagId()
    {
        int bitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Activity_7DayGift);
        int result = 0;
        // Returns the first tab whose claimed bit is clear. For example, bits 0–2 set and bit 3
        // clear give 3. When all fourteen are claimed, the loop ends at 14 and the result is
        // clamped to 13.
        for (result = 0; result < 14; result++)
        {
            if (!BitOperator.GetBitFlag(bitFlag, result))
            {
                break;
            }
        }
        if (result >= 14)
        {
            result = 13;
        }
        return result;
    }

    public void UpdateTagList()
    {
        int bitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Activity_7DayGift);
        Transform mTag = m_TagList.transform;
        for (int i = 0; i < 14; i++)
        {
            Transform mObj = mTag.GetChild(i);
            bool bResult = BitOperator.GetBitFlag(bitFlag, i);
            // Claimed tabs show their opened marks and never a red point.
            if (bResult)
            {
                mObj.transform.Find("Opened").gameObject.SetActive(true);
                mObj.transform.Find("UnActive/AlreadyReceivedBg").gameObject.SetActive(true);
                mObj.transform.Find("Active/RedPoint").gameObject.SetActive(false);
                mObj.transform.Find("UnActive/RedPoint").gameObject.SetActive(false);
            }
            else
            {
                mObj.transform.Find("Opened").gameObject.SetActive(false);
                mObj.transform.Find("UnActive/AlreadyReceivedBg").gameObject.SetActive(false);
                // Unclaimed tabs get a red point only once their day is available, i.e. index
                // below GetMaxDays.
                if (i >= GetMaxDays())
                {
                    mObj.transform.Find("Active/RedPoint").gameObject.SetActive(false);
                    mObj.transform.Find("UnActive/RedPoint").gameObject.SetActive(false);
                }
                else
                {
                    mObj.transform.Find("Active/RedPoint").gameObject.SetActive(true);
                    mObj.transform.Find("UnActive/RedPoint").gameObject.SetActive(true);
                }
            }
        }
        UpdatePanel();
    }

    public void UpdatePanel()
    {
        if (m_CanOpen.transform.childCount == 2)
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_UI_lingqu_huodong_pop_01", m_CanOpen, 0, "BG_FirstEffect");
        }


        // The detail area takes one of three states: day not reached yet (NoOpen), already claimed
        // (Opened), or claimable (CanOpen).
        if (nTagId >= GetMaxDays())
        {
            m_NoOpen.SetActive(true);
            m_CanOpen.SetActive(false);
            m_Opened.SetActive(false);
        }
        else
        {
            int bitFlag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Activity_7DayGift);
            bool bResult = BitOperator.GetBitFlag(bitFlag, nTagId);
            if (bResult)
            {
                m_NoOpen.SetActive(false);
                m_CanOpen.SetActive(false);
                m_Opened.SetActive(true);
            }
            else
            {
                m_NoOpen.SetActive(false);
                m_CanOpen.SetActive(true);
                m_Opened.SetActive(false);
            }
        }
        UpdateItemList();
        UpdateLabe1List();
        UpdateFakeObj();
    }

    private void UpdateItemList()
    {
        // Hides the items from the previous tab before the new tab's rewards are filled in.
        NGUITools.HideChildren(m_ItemList, itemRoot01);
        Tab_OperationActivityGift mItemList = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(nTagId);
        if (mItemList == null)
        { return; }
        // Class-specific rewards come first, then the general gift list. GiftNumList is read at
        // the same index as GiftIDList, and negative ids are skipped.
        AddMenPaiItem(mItemList.GiftJobIDList, mItemList.GiftJobNum);
        AddMenPaiItem(mItemList.TwoGiftJobIdList, mItemList.TwoGiftJobNum);
        for (int i = 0; i < mItemList.GiftIDList.Count; i++)
        {
            if (mItemList.GiftIDList[i] < 0)
                continue;
            InitItem(mItemList.GiftIDList[i], mItemList.GiftNumList[i]);
        }
        // The grid must be repositioned after the children change, or new items would overlap.
        this.m_ItemList.GetComponent<UIGrid>().Reposition();
    }

    private void AddMenPaiItem(List<int> itemList, int itemCount)
    {
        // MenPai is mapped to a list index by tens, e.g. MenPai 20 gives index 1. Ids of zero or
        // below add nothing.
        int MenpaiId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
        int nItemId = itemList[MenpaiId];
        if (nItemId > 0)
        {
            InitItem(nItemId, itemCount);
        }
    }

    private void InitItem(int nItemId, int nItemCount)
    {
        int nStar = 0;
        // Items without an equipment attribute row get zero stars.
        Tab_EquipAttr tabEquipAttr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nItemId);
        if (tabEquipAttr != null)
        {
            nStar = tabEquipAttr.StarCount;
        }

        CItem mItem = new CItem();
        mItem.ItemId = nItemId;
        mItem.ItemCount = nItemCount;
        // Gets a child of m_ItemList through NGUITools.GetChild, passing itemRoot01 and the
        // m_allAwardItemCtrl template.
        var tempObj = NGUITools.GetChild(m_ItemList.gameObject, itemRoot01, m_allAwardItemCtrl);
        UIItemCtrl tempItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tempObj);
        tempItemCtrl.ChangeItem(mItem, m_BitNum);
        tempItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        tempItemCtrl.gameObject.SetActive(true);
        // Star children are named "Star/1" to "Star/N". All are switched off first, then only the
        // first nStar are switched on here.
        Transform starRoot = tempItemCtrl.transform.Find("Star");
        if (starRoot != null)
        {
            for (int i = 0; i < starRoot.childCount; i++)
            {
                starRoot.GetChild(i).gameObject.SetActive(false);
            }
        }
        for (int i = 1; i <= nStar; i++)
        {
            tempItemCtrl.transform.Find("Star/" + i.ToString()).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 根据页签id改变title
    /// </summary>
    private void UpdateLabe1List()
    {
        // Exactly one title is visible: the one at the selected tab index.
        for (int i = 0; i < LabelList.Count; i++)
        {
            LabelList[i].SetActive(false);
        }
        LabelList[nTagId].SetActive(true);
    }

    private void UpdateFakeObj()
    {
        if(m_BigIcon == null)
        {
            m_BigIcon = new Games.FakeObject.FakeObject();
        }
        // Model ids: tab 12 is 8100 + MenPai, tab 13 is 8200 + MenPai + Sex, and any other tab is
        // 8000 + tab, e.g. tab 5 gives 8005. Weapons are hidden on every model except tab 12's.
        if (nTagId == 12)
        {
            m_BigIcon.initFakeObject((8100 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai), GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
        else if (nTagId == 13)
        {
            m_BigIcon.initFakeObject((8200 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai + GameManager.gameManager.PlayerDataPool.AttrData.Sex), GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
            m_BigIcon.HideWeapons();
        }
        else
        {
            m_BigIcon.initFakeObject((nTagId + 8000), GameManager.gameManager.ActiveScene.FakeObjTrans, Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
            m_BigIcon.HideWeapons();
        }
        // The model is drawn by the fake object camera into its target texture, which is shown
        // through m_TexFakeObj.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_FakeObjNameLabel.text = StrDictionary.GetClientDictionaryString(63001 + nTagId);
    }
    public void CloseAllTag()
    {
        Transform mTag = m_TagList.transform;
        for (int i = 0; i < mTag.childCount; i++)
        {
            Transform mObj = mTag.GetChild(i);
            mObj.transform.Find("Active").gameObject.SetActive(false);
            mObj.transform.Find("UnActive").gameObject.SetActive(true);
        }
    }

    public int GetMaxDays()
    {
        // The mission value packs a stored date times 100 plus a day count. The low two digits are
        // the days already counted, and the value divided by 100 is compared with today as a
        // six-digit year, month and day number.
        int result = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_ACTIVITY_7DAYSLOGINTIME) % 100;
        DateTime mTime = ServerTimeHelper.GetCurDateTime();
        int date = (mTime.Year * 10000 + mTime.Month * 100 + mTime.Day) % 1000000;
        int mTimeCheck = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_ACTIVITY_7DAYSLOGINTIME) / 100;
        // When today is later than the stored date and a date is stored, one more day is
        // available. For example, a count of 4 with an earlier stored date makes 5 days, so tabs
        // 0–4 are claimable. The result is capped at 14.
        if (date > mTimeCheck && mTimeCheck > 0)
        {
            result += 1;
        }

        if (result > 14)
        {
            result = 14;
        }
        return result;
    }
    #endregion

    #region 点击事件
    public void OnClickOpen(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        //7天礼包5星到货通知
        if (nTagId == 1)
        {
            Obj_MainPlayer mPlayer = ObjManager.Instance.MainPlayer;
            if (mPlayer == null)
            {
                LogModule.DebugLog("###  OnClickOpen   MainPlayerIs Null.");
                return;
            }

            ChanConnector.SetFiveStarDialogListener(("" + (mPlayer.GUID)), "" + GameManager.gameManager.LoginInfo.AccData.m_nServerId);
        }

        // Reward request type 5 carries the tab index. The panel refreshes only when the red-point
        // event comes back.
        CG_RewardType msg = new CG_RewardType();
        msg.Type = 5;
        msg.nParam1 = nTagId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnClickClose(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // The preview texture is hidden before the panel is closed.
        m_TexFakeObj.gameObject.SetActive(false);
        UIManager.CloseUI(UIInfo.SevenGiftPanel);
    }
    #endregion
}
