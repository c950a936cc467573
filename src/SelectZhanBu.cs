/*
 * Runs the selection panel for the current guided event. Awake binds widgets by list index, fills
 * them through InitAttr and registers for two events: the extra-data event reruns InitAttr and the
 * red-point event reruns UpdateRedPoint. InitAttr shows the fortune value, event text, a level
 * title sprite, the blessing result, an experience tip, the re-roll cost and the accept red point.
 * Re-roll goes through OnReSelectBtn, which may ask for confirmation, then
 * SendXingYunExtractMessage, which checks money, sends the request, sets the IsPlaying and
 * HasZhanbu flags and closes the panel. Accept confirms only for the XiaoJi level, then ClickOk
 * sends the event id and closes.
 */
using UnityEngine;

public class SelectZhanBu:ComponentBase
{
    GameObject m_ReRedPoint;
    GameObject m_AcceptRedPoint;
    GameObject m_BlessItem;
    GameObject m_Cost;

    UILabel m_PingFen;
    UILabel m_Info;
    UILabel m_EventInfo;
    UILabel m_CostNum;
    UILabel m_ItemName;
    UILabel m_SliderTipsLabel;

    UISprite m_LevelSprite;
    UISprite m_CostSprite;

    UIButton m_ReSelectBtn;
    UIButton m_AcceptBtn;
    UIButton m_ExitBtn;
    
    /// <summary>
    /// NGUI color tag put in front of the level name in the re-roll confirmation text.
    /// </summary>
    private const string Gold = "[D9BB00]";

    public override void Awake()
    {
        Inspector();
        InitAttr();
        // Registration happens here as well, so the handlers are live from the moment the
        // component wakes.
        OnEnable();
    }

    void Inspector()
    {
        AttributeList list = GetAttrList();
        m_ReRedPoint = list.m_lstGameObj[0];
        m_AcceptRedPoint = list.m_lstGameObj[1];
        m_BlessItem = list.m_lstGameObj[2];
        m_Cost = list.m_lstGameObj[3];

        // Both children are found by name. Transform.Find returns null for a missing child, so a
        // missing child throws here.
        m_ItemName = m_BlessItem.transform.Find("Label").gameObject.GetComponent<UILabel>();
        m_CostSprite = m_Cost.transform.Find("Cost").gameObject.GetComponent<UISprite>();

        m_PingFen = list.m_lstLabel[0];
        m_Info = list.m_lstLabel[1];
        m_EventInfo = list.m_lstLabel[2];
        m_CostNum = list.m_lstLabel[3];
        m_SliderTipsLabel = list.m_lstLabel[4];

        m_LevelSprite = list.m_lstSprite[0];

        m_ReSelectBtn = list.m_lstUIButton[0];
        m_AcceptBtn = list.m_lstUIButton[1];
        m_ExitBtn = list.m_lstUIButton[2];

        m_ReSelectBtn.onClick.Add(new EventDelegate(this.OnReSelectBtn));
        m_AcceptBtn.onClick.Add(new EventDelegate(this.OnAcceptBtn));
        m_ExitBtn.onClick.Add(new EventDelegate(this.OnExitBtn));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQiYuanRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYunExtraData, InitAttr);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQiYuanRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYunExtraData, InitAttr);
    }

    /// <summary>
    /// Unregisters through OnDisable so no handler outlives the component.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    XingYunData mXingYunData { get { return GameManager.gameManager.PlayerDataPool.XingyunData; } }
    void InitAttr()
    {
        // The panel is keyed by CurGuildId, while both buttons read ExtraEventData.ExtraEventId.
        Shark.Tab_XingYunGuideEvent evt =
    Shark.DataInstance<Shark.Tab_XingYunGuideEvent>.Instance
        .GetDataById(mXingYunData.CurGuildId);

        // A missing guide event stops the whole refresh, so the cost label and red point keep
        // their old state.
        if (evt == null) return;

        UIManager.SetLabel(m_PingFen, mXingYunData.ExtraEventData.ExtraFortuneValue.ToString());
        UIManager.SetLabel(m_Info, StrDictionary.GetClientDictionaryString(evt.EventDescId));

        UIManager.SetLabel(m_ItemName, evt.ExtraDropItemName);

        string uiName = "";
        switch (evt.EvaLevel)
        {
            case (int)Shark.QiYuanTalentLevel.TalentLv_YuanJi:
                uiName = "scroll_title_yuanji";
                break;
            case (int)Shark.QiYuanTalentLevel.TalentLv_ShangJi:
                uiName = "scroll_title_shangji";
                break;
            case (int)Shark.QiYuanTalentLevel.TalentLv_DaJi:
                uiName = "scroll_title_daji";
                break;
            case (int)Shark.QiYuanTalentLevel.TalentLv_ZhongJi:
                uiName = "scroll_title_zhongji";
                break;
            case (int)Shark.QiYuanTalentLevel.TalentLv_XiaoJi:
                uiName = "scroll_title_xiaoji";
                break;
        }
        m_LevelSprite.spriteName = uiName;

        Shark.Tab_XingYunBlessing bless =
Shark.DataInstance<Shark.Tab_XingYunBlessing>.Instance
    .GetDataById(mXingYunData.XingYunBlessEventId);

        // A missing blessing also skips the tip label, the cost and the red point below.
        if (bless == null) return;

        // For the award type, the item name is shown. If the item row is missing, the label keeps
        // its previous text.
        if (bless.BlessType == (int)Shark.QiYuanPropertyType.PropertyType_Award)
        {
            var item = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(bless.RewardID);
            if (item != null)
            {
                m_EventInfo.text =item.Name;
            }
        }
        else
        {
            UIManager.SetLabel(m_EventInfo, StrDictionary.GetClientDictionaryString(bless.BufDescId));
        }
        UIManager.SetLabel(m_SliderTipsLabel, StrDictionary.GetClientDictionaryString(30020044) + mXingYunData.CurExp);

        var baseData = mXingYunData.GetExtractBaseData();

        if (baseData != null)
        {
            // -1 marks that no branch matched. Example: ExtraCostTimes -1 shows 20 with the
            // gold_new_003 sprite. ExtraCount 2 with ExtraCostTimes 3 shows CostMoneyCount with
            // the gold_new_001 sprite. Any other case shows 0 and leaves the sprite as it was.
            int num = -1;
            if (baseData.ExtraCostTimes == -1)
            {
                m_CostSprite.spriteName = "gold_new_003";
                num = 20;
            }
            else if (mXingYunData.ExtraCount + 1 == baseData.ExtraCostTimes)
            {
                m_CostSprite.spriteName = "gold_new_001";
                num = baseData.CostMoneyCount;
            }

            if (num < 0) num = 0;
            UIManager.SetLabel(m_CostNum, num.ToString());
        }

        UpdateRedPoint();
    }

    void UpdateRedPoint()
    {
        m_AcceptRedPoint.SetActive(mXingYunData.HasEvent());
    }

    void OnReSelectBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (mXingYunData.HasEnoughBangYuan())
        {
            var evtData =
                Shark.DataInstance<Shark.Tab_XingYunGuideEvent>.Instance
                    .GetDataById(mXingYunData.ExtraEventData.ExtraEventId);
            if (evtData != null)
            {
                // Levels up to 2 need confirmation before a re-roll, and higher levels re-roll at
                // once. Example: EvaLevel 2 looks up string 30020025 for the level name.
                if (evtData.EvaLevel <= 2)
                {
                    string level = Gold + StrDictionary.GetClientDictionaryString(evtData.EvaLevel + 30020023);
                    string str = StrDictionary.GetClientDictionaryString(30020021, level);
                    string cancel = StrDictionary.GetClientDictionaryString(1672014);
                    MessageBoxLogic.OpenOptionOkCancelBox(str, cancel, ShowMessageBox);
                }
                else
                {
                    SendXingYunExtractMessage();
                }
            }
        }
        else
        {
            // Without enough of the bound currency, this message is sent instead of any re-roll.
            var msgdata = new Shark.CG_Level2PwdShow();
            msgdata.type = 29;
            Shark.NetworkSystem.Instance.SendMessage(msgdata);
        }
    }

    /// <summary>
    /// The dialog's option argument is ignored, and confirming always leads to the money check.
    /// </summary>
    void ShowMessageBox(object opt)
    {
        SendXingYunExtractMessage();
    }

    void SendXingYunExtractMessage()
    {
        // This check is separate from HasEnoughBangYuan. On failure it shows tip 3103 and leaves
        // the panel open.
        if (!mXingYunData.HasEnoughMoney())
        {
            MessageTipManager.ShowTips(3103);
            return;
        }

        var msgdata = new Shark.CG_XingYunExtra_Ask();

        // The first listed extra event's id is sent, or 0 when the list is null or empty.
        if (mXingYunData.ExtraListData != null && mXingYunData.ExtraListData.Count > 0)
            msgdata.RepleaceGuideEventId =  mXingYunData.ExtraListData[0].ExtraEventId;
        else msgdata.RepleaceGuideEventId = 0;

        Shark.NetworkSystem.Instance.SendMessage(msgdata);

        // These flags are set locally right after the request is sent, then the panel closes.
        mXingYunData.IsPlaying = true;
        mXingYunData.HasZhanbu = true;
        UIManager.CloseUI(UIInfo.ZhanBuXuanZe);
    }

    void OnAcceptBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // If the event id has no table row, the click only plays the sound.
        var data = Shark.DataInstance<Shark.Tab_XingYunGuideEvent>.Instance.GetDataById(mXingYunData.ExtraEventData.ExtraEventId);
        if (data != null)
        {
            // Only the XiaoJi level asks for confirmation before accepting.
            if(data.EvaLevel == (int)Shark.QiYuanTalentLevel.TalentLv_XiaoJi)
            { 
                string str = StrDictionary.GetClientDictionaryString(30020022);
                string cancel = StrDictionary.GetClientDictionaryString(1672014);
                MessageBoxLogic.OpenOptionOkCancelBox(str, cancel, OnClick);
            }
            else
            {
                ClickOk();
            }
        }

    }

    void OnClick(object opt)
    {
        ClickOk();
    }

    /// <summary>
    /// Runs directly or after confirmation, and sends the id without checking it again.
    /// </summary>
    void ClickOk()
    {
        var msgdata = new Shark.CG_XingYunAcceptGuideEvent_Ask();
        msgdata.GuideEventId = mXingYunData.ExtraEventData.ExtraEventId;
        Shark.NetworkSystem.Instance.SendMessage(msgdata);
        UIManager.CloseUI(UIInfo.ZhanBuXuanZe);
      
    }

    void OnExitBtn()
    {
        // Closes the panel without sending anything.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.ZhanBuXuanZe);
    }
}
