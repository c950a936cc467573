/*
 * Shows one learned war-pet skill slot with its current effect, next-level effect and next-level
 * cost, and sends level-up and forget requests. Init stores the pet guid and slot index and calls
 * UpdatePanel, which reads the skill's table id and level from WarPetData. CurSkillTabId, set
 * there, is what both requests send. While the panel is enabled it listens for
 * Event_UpdateSkillLevelUp and redraws with effects; disabling removes the listener and the jnpy
 * effects. A confirm sub-panel handles forgetting and offers an optional gold toggle.
 */
using Games.Item;
using Shark;
using System;
using System.Text;
using UnityEngine;

public class WarPetSkillLevelUpPanel : ComponentBase
{
    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }

    private UISprite m_SkillIcon;
    private UILabel m_SkillName;
    private UILabel m_CurSkillDesc;
    private UILabel m_NextSkillDesc;
    private GameObject m_SquareItem;
    private GameObject m_CanNotLevelBtn;
    private GameObject m_MaxIcon;
    //第二个说明
    private GameObject m_Desc2;
    //遗忘面板
    private GameObject m_ForgetPanel;
    private GameObject m_UseGoldState;
    private GameObject m_LevelUpBtn;
    private GameObject m_ItemBg;
    private GameObject m_Title;


    private long CurSelectWarPetIdGuid;
    private int CurSkillIndex;
    private int CurSkillTabId;
    private int m_BitNum;
    /// <summary>
    /// IsUseGold mirrors the m_UseGoldState toggle and only UseGoldClick changes it, so the choice
    /// carries over between Init calls.
    /// </summary>
    bool IsUseGold = false;
    public override void Awake()
    {
        AttributeList list = GetAttrList();
        m_SkillIcon = list.m_lstGameObj[0].GetComponent<UISprite>();
        m_SkillName = list.m_lstGameObj[1].GetComponent<UILabel>();
        m_CurSkillDesc = list.m_lstGameObj[2].GetComponent<UILabel>();
        m_NextSkillDesc = list.m_lstGameObj[3].GetComponent<UILabel>();
        m_SquareItem = list.m_lstGameObj[4];
        m_CanNotLevelBtn = list.m_lstGameObj[5];
        m_MaxIcon = list.m_lstGameObj[6];
        m_Desc2 = list.m_lstGameObj[8];
        m_ForgetPanel = list.m_lstGameObj[9];
        m_UseGoldState = list.m_lstGameObj[10];
        m_LevelUpBtn = list.m_lstGameObj[11];
        m_ItemBg = list.m_lstGameObj[12];
        m_Title = list.m_lstGameObj[13];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillLevelUpClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(OnForgetBtnClick));
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(OnForgetBtnCloseClick));
        list.m_lstUIButton[3].onClick.Add(new EventDelegate(UseGoldClick));
        list.m_lstUIButton[4].onClick.Add(new EventDelegate(OnForgetBtnCloseClick));
        list.m_lstUIButton[5].onClick.Add(new EventDelegate(OnForgetOkBtnClick));
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
        // Awake calls OnEnable itself, which registers the update event as the panel is created.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSkillLevelUp, UpdatePanelEvent);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSkillLevelUp, UpdatePanelEvent);
        EffectManager.Instance.RemoveByGroupName("jnpy");
    }

    public void Init(long guid,int index)
    {
        CurSelectWarPetIdGuid = guid;
        CurSkillIndex = index;
        UpdatePanel();
    }

    public void UpdatePanel()
    {
        // Does nothing while the panel object is inactive. Init on a hidden panel stores the guid
        // and index but draws nothing until UpdatePanel runs again.
        if (!this.gameObject.activeSelf)
            return;

        int CurLevel = WarPetData.GetWarPetSkillLevelByIndex(CurSelectWarPetIdGuid,CurSkillIndex);
        int TabId = WarPetData.GetWarPetSkillTabIdByIndex(CurSelectWarPetIdGuid,CurSkillIndex);
        CurSkillTabId = TabId;
        Tab_WarPetSkill CurSkill = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(TabId);
        UIManager.SetSkillIcon(m_SkillIcon, CurSkill.Icon);

        StringBuilder builder = MyStrBuilder.Get();
        builder.Append(CurSkill.Name);
        builder.Append("  Lv.");
        builder.Append(CurLevel);
        string skillName = builder.ToString();
        MyStrBuilder.Recycle(builder);
        UIManager.SetLabel(m_SkillName, skillName);


        // The can-not button starts hidden and is shown in two cases: the skill is at MaxLevel, or
        // the cost items for the next level are short. In both cases the level-up button is
        // hidden.
        m_CanNotLevelBtn.SetActive(false);

        if (CurLevel >= CurSkill.MaxLevel)
        {
            //已经满级
            m_MaxIcon.SetActive(true);           
            m_Desc2.SetActive(false);
            m_SquareItem.SetActive(false);
            m_CanNotLevelBtn.SetActive(true);
            m_LevelUpBtn.SetActive(false);
            m_ItemBg.SetActive(false);
            m_Title.SetActive(false);

        }
        else
        {
            //没满级
            m_MaxIcon.SetActive(false);
            m_Desc2.SetActive(true);
            m_SquareItem.SetActive(true);
            m_LevelUpBtn.SetActive(true);
            m_ItemBg.SetActive(true);
            m_Title.SetActive(true);
            // The next-level row id is TabId * 1000 + CurLevel + 1, so skill 12 at level 3 reads
            // row 12004 for the cost and the next description.
            Tab_WarPetSkillLevelUp NextLevel = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(TabId * 1000 + CurLevel + 1);
            //物品
            Games.Item.CItem HaveItem = new Games.Item.CItem();
            HaveItem.ItemId = NextLevel.CostItemId;

            UIItemCtrl saleItemCtrl = CheckAndAddComp<UIItemCtrl>(m_SquareItem, true);
            saleItemCtrl.ChangeItem(HaveItem, m_BitNum);
            saleItemCtrl.SetBtnOnClickNoneBtn();

            int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(NextLevel.CostItemId);
            if (haveCount >= NextLevel.CostItemNum)
            {
                saleItemCtrl.m_AddSprite.SetActive(false);
                UIManager.SetLabel(saleItemCtrl.m_ItemCount, StrDictionary.GetClientDictionaryString(30008033, haveCount, NextLevel.CostItemNum));
            }
            else
            {
                m_CanNotLevelBtn.SetActive(true);
                m_LevelUpBtn.SetActive(false);
                saleItemCtrl.m_AddSprite.SetActive(true);
                UIManager.SetLabel(saleItemCtrl.m_ItemCount, StrDictionary.GetClientDictionaryString(30008034, haveCount, NextLevel.CostItemNum));
            }




            // Counts the parameters that are not -1 and fills the description with that many
            // leading entries; a count of 0 or more than 3 leaves the text empty.
            int MaxLevel = 0;
            for (int i = 0; i < NextLevel.DescParamList.Count; ++i)
            {
                if (NextLevel.DescParamList[i] != -1)
                {
                    ++MaxLevel;
                }
            }

            string descText = "";
            switch (MaxLevel)
            {
                case 1:

                    descText = StrDictionary.GetClientDictionaryString(CurSkill.SkillDesc, NextLevel.DescParamList[0]);
                    break;
                case 2:
                    descText = StrDictionary.GetClientDictionaryString(CurSkill.SkillDesc, NextLevel.DescParamList[0], NextLevel.DescParamList[1]);
                    break;
                case 3:
                    descText = StrDictionary.GetClientDictionaryString(CurSkill.SkillDesc, NextLevel.DescParamList[0], NextLevel.DescParamList[1], NextLevel.DescParamList[2]);
                    break;
            }

            UIManager.SetLabel(m_NextSkillDesc, descText);
        }

        // The current-level row, TabId * 1000 + CurLevel, is read after both branches, so the
        // current description appears even at max level.
        Tab_WarPetSkillLevelUp CurLevelData = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(TabId * 1000 + CurLevel);
        int CurMaxLevel = 0;
        for (int i = 0; i < CurLevelData.DescParamList.Count; ++i)
        {
            if (CurLevelData.DescParamList[i] != -1)
            {
                ++CurMaxLevel;
            }
        }

        string curDescText = "";
        switch (CurMaxLevel)
        {
            case 1:
                curDescText = StrDictionary.GetClientDictionaryString(CurSkill.SkillDesc, CurLevelData.DescParamList[0]);
                break;
            case 2:
                curDescText = StrDictionary.GetClientDictionaryString(CurSkill.SkillDesc,  CurLevelData.DescParamList[0], CurLevelData.DescParamList[1]);
                break;
            case 3:
                curDescText = StrDictionary.GetClientDictionaryString(CurSkill.SkillDesc,  CurLevelData.DescParamList[0], CurLevelData.DescParamList[1], CurLevelData.DescParamList[2]);
                break;
        }

        UIManager.SetLabel(m_CurSkillDesc, curDescText);

    }

    /// <summary>
    /// Redraws the panel, then plays the skill and cost-item effects only when the panel is active.
    /// The jnpy group is the one OnDisable removes.
    /// </summary>
    public void UpdatePanelEvent()
    {
        UpdatePanel();
        if (this.gameObject.activeSelf)
        {            
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_jnpy_01", m_SkillIcon.gameObject, strGroupName: "jnpy");
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_SquareItem, strGroupName: "djshiyong");
        }
    }

    /// <summary>
    /// Sends the same CG_WarPetSkillLevelUp message as learning, with the current table id and slot
    /// index, and refuses the shown pet with a tip. The panel stays open and redraws when
    /// Event_UpdateSkillLevelUp is raised.
    /// </summary>
    public void OnSkillLevelUpClick()
    {
        if (ObjManager.GetInstance().MainPlayer.ShowWarPetId == CurSelectWarPetIdGuid)
        {
            MessageTipManager.ShowTips(30008089);
            return;
        }
        CG_WarPetSkillLevelUp ask = new CG_WarPetSkillLevelUp();
        ask.Guid = CurSelectWarPetIdGuid;
        ask.SkillId = CurSkillTabId;
        ask.Component = CurSkillIndex;
        NetworkSystem.Instance.SendMessage(ask);
    }

    public void OnForgetBtnClick()
    {
        // Forgetting is refused for the currently shown pet before the confirm panel opens.
        if(ObjManager.GetInstance().MainPlayer.ShowWarPetId == CurSelectWarPetIdGuid)
        {
            MessageTipManager.ShowTips(30008110);
            return;
        }

        m_ForgetPanel.SetActive(true);
    }

    public void OnForgetBtnCloseClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22002, 1.0F);
        m_ForgetPanel.SetActive(false);
    }

    public void UseGoldClick()
    {
        // Flips the toggle object's visibility and copies the new state into IsUseGold.
        m_UseGoldState.SetActive(!m_UseGoldState.activeSelf);
        IsUseGold = m_UseGoldState.activeSelf;
    }

    public void OnForgetOkBtnClick()
    {
        // With gold chosen, the request goes ahead if either money balance reaches 200 and is
        // refused with a tip only when both are below it. Without gold, no balance is checked.
        if (IsUseGold)
        {
            long yuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
            long bindyuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();

            if (yuanbao < 200L && bindyuanbao < 200L)
            {
                MessageTipManager.ShowTips(3103);
                return;
            }
        }
        // Sends IsUseGold as IsBindYuanBao, then closes both the confirm panel and this panel.
        CG_WarPetSkillForget ask = new CG_WarPetSkillForget();
        ask.Guid = CurSelectWarPetIdGuid;
        ask.SkillId = CurSkillTabId;
        ask.IsBindYuanBao = IsUseGold;
        NetworkSystem.Instance.SendMessage(ask);
        m_ForgetPanel.SetActive(false);
        this.gameObject.SetActive(false);
    }

}
