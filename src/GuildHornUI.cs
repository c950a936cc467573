/*
 * Panel for sending a guild horn message. It shows the required item with the player's count of
 * it, a chat preview built from the player's own VIP level, name, level, profession and sex, and
 * an editable text prefilled from a dictionary string containing the guild name. Each edit runs
 * the text through the shield filter and updates the preview. The send button checks the VIP level
 * and item ownership before it sends the text to the server.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

internal class GuildHornUI : ComponentBase
{
    public UILabel CSNeedItemDesc = null;

    public UIItemCtrl CSItemCtrl = null;

    public UILabel CSNeedMoneyDesc = null;

    public override void Awake()
    {
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemTipOpByType.GuildHorn);
        // Components are taken from AttributeList slots 0 to 7 by index, so the prefab's slot
        // order must match the assignments below.
        AttributeList component = base.transform.GetComponent<AttributeList>();
        this.ChatPrefab = component.m_lstGameObj[0];
        this.chatLabel = this.CheckAndAddComp<MyChatLabel>(this.ChatPrefab, true, null);
        this.CSNeedItemDesc = component.m_lstGameObj[1].GetComponent<UILabel>();
        this.CSItemCtrl = this.CheckAndAddComp<UIItemCtrl>(component.m_lstGameObj[2], true, null);
        this.CSNeedMoneyDesc = component.m_lstGameObj[3].GetComponent<UILabel>();
        UIEventListener.Get(component.m_lstGameObj[4]).onClick = new UIEventListener.VoidDelegate(this.OnClickBtn);
        this.m_title = this.CheckAndAddComp<UICommonTitle>(component.m_lstGameObj[5], true, null);
        this.m_title.Init(384, true, false, MONEYTYPE.BIND_GOLD, MONEYTYPE.BIND_SILVER, MONEYTYPE.SLIVER, MONEYTYPE.MAXNUM);
        this.m_SuggestionInput = component.m_lstGameObj[6].GetComponent<UIInput>();
        this.m_SuggestionLabel = component.m_lstGameObj[7].GetComponent<UILabel>();
        this.m_SuggestionInput.onChange.Clear();
        this.m_SuggestionInput.onChange.Add(new EventDelegate(new EventDelegate.Callback(this.OnInputChange)));
        // Called directly so the panel is filled as soon as the fields above are set.
        this.OnEnable();
    }

    public override void OnEnable()
    {
        this.initPanel();
    }

    public void OnInputChange()
    {
        this.ResetChatLabel();
    }

    private void initPanel()
    {
        // The owned count is read only here, so OnClickBtn checks the value from the last time the
        // panel was enabled.
        this.ownItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(102500000);
        CItem citem = new CItem();
        citem.ItemId = 102500000;
        citem.ItemCount = this.ownItemCount;
        this.CSItemCtrl.SetNeedCount(1, true, false);
        this.CSItemCtrl.ChangeItem(citem, this.m_BitNum);
        this.CSItemCtrl.SetBtnOnClickNoneBtn();
        this.chatLabel.SetChatBoardInfoForGuildHorn(GameManager.gameManager.PlayerDataPool.VipLvl, Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName, GameManager.gameManager.PlayerDataPool.AttrData.Level, Singleton<ObjManager>.Instance.MainPlayer.MenPai, GameManager.gameManager.PlayerDataPool.AttrData.Sex);
        this.m_SuggestionLabel.text = StrDictionary.GetClientDictionaryString(3601, new object[]
        {
            GameManager.gameManager.PlayerDataPool.GuildName
        });
        if (this.m_SuggestionInput != null)
        {
            // The input starts with the label's processed text, which is the formatted suggestion,
            // and its placeholder is emptied.
            this.m_SuggestionInput.value = this.m_SuggestionLabel.processedText;
            this.m_SuggestionInput.defaultText = "";
        }
    }

    private void ResetChatLabel()
    {
        // The raw input is wrapped in dictionary string 3602 and passed through the guild-channel
        // shield check before it reaches the preview. The input value itself stays as typed.
        string channelText = ChatTool.CheckShieldString(StrDictionary.GetClientDictionaryString(3602, new object[]
        {
            this.m_SuggestionInput.value
        }), null, EChannalType.ECT_GUILD, false);
        this.chatLabel.SetTextForGuildHorn(channelText);
    }

    public void OnClickBtn(GameObject go)
    {
        // Below VIP 4, the recharge tip opens with 4 as its argument and this panel closes.
        // Otherwise, if no item is owned while mission flag 362 is set, the unlock panel opens. In
        // every other case the input text is sent as typed, without the shield filter.
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
        {
            UIManager.ShowUI(UIInfo.TipRecharge, new UILoadTask.OnOpenUIDelegate(TipRecharge.OnOpenUI), new object[]
            {
                StrDictionary.GetClientDictionaryString(3347, new object[0]),
                4
            });
            UIManager.CloseUI(UIInfo.GuildHornUI, true, false, null, new object[0]);
        }
        else
        {
            if (this.ownItemCount < 1 && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)362))
            {
                UIManager.ShowUI(UIInfo.Level2PwdUnLock, null, new object[0]);
            }
            else
            {
                CG_GuildHorn_Ask cg_GuildHorn_Ask = new CG_GuildHorn_Ask();
                cg_GuildHorn_Ask.Str = this.m_SuggestionInput.value;
                NetworkSystem.Instance.SendMessage(cg_GuildHorn_Ask);
            }
        }
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.GuildHornUI, true, false, null, new object[0]);
    }

    private UICommonTitle m_title;

    private UILabel m_SuggestionLabel;

    private UIInput m_SuggestionInput;

    /// <summary>
    /// Bit number taken from the GuildHorn show-type list and passed to ChangeItem with the
    /// displayed item.
    /// </summary>
    private int m_BitNum = 0;

    private int ownItemCount = 0;

    private GameObject ChatPrefab = null;

    private MyChatLabel chatLabel = null;

    private const int NeedItemCount = 1;

    private const int NeedItemId = 102500000;
}
