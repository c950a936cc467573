/*
 * Runs the guild rename dialog. Awake binds the widgets from AttributeList and shows the rename
 * item with the owned count. Every text change marks the name as usable and re-evaluates the OK
 * button, which is shown only when the backpack holds at least one item with id
 * m_changeGuildNameId. Confirming runs the permission check, a same-name check, CanChange's name
 * rules and the item count check, then opens an OK/Cancel box whose OK sends CG_SetGuildName.
 */
using Shark;
using UnityEngine;

public class TipChangeGuildName : ComponentBase
{
    public UILabel NameLabel;
    public GameObject FreePanel;
    public UILabel FreeDesc;
    public UIInput NameInput;


    public UIItemCtrl ItemCtrl;
    public UIButton OKButton;
    public GameObject OKDisabledButton;
    public GameObject m_changeNameLabelRoot;
    private UICommonTitle m_title;
    private bool m_IsCanUseName = false;
    /// <summary>
    /// Item-data id of the rename item; it is both displayed in ItemCtrl and counted before
    /// enabling or sending.
    /// </summary>
    private int m_changeGuildNameId = 102500062;
    public override void Awake()
    {
        SetAttributes();
        Start();
    }

    private void Start()
    {
        NameInput.defaultText = StrDictionary.GetClientDictionaryString(2020046);
        Init();
    }

    /// <summary>
    /// Widget positions in the AttributeList are fixed from 0 to 8. The OK click is handled through
    /// UIEventListener on object 5, and the input's own button only plays a sound.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList temp = GetAttrList();
        NameLabel = temp.m_lstGameObj[0].GetComponent<UILabel>();
        FreePanel = temp.m_lstGameObj[1];
        FreeDesc = temp.m_lstGameObj[2].GetComponent<UILabel>();
        NameInput = temp.m_lstGameObj[3].GetComponent<UIInput>();
        NameInput.onChange.Add(new EventDelegate(OnNameChange));
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(temp.m_lstGameObj[4], true);
        OKButton = temp.m_lstGameObj[5].GetComponent<UIButton>();
        OKDisabledButton = temp.m_lstGameObj[6];
        m_changeNameLabelRoot = temp.m_lstGameObj[7];
        
        m_title = CheckAndAddComp<UICommonTitle>(temp.m_lstGameObj[8], true);
        m_title.Init(535, true, false, MONEYTYPE.BIND_COIN, MONEYTYPE.GOLD, MONEYTYPE.COIN, (MONEYTYPE)(-1));

        UIEventListener.Get(temp.m_lstGameObj[5]).onClick = OnOKBtnClick;
        NameInput.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));

    }

    void OnNameChange()
    {
        m_IsCanUseName = true;
        UpdateBtn();
    }

    void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
    }
    
    private void OnOKBtnClick(GameObject go)
    {
        // Clicks before the first text change do nothing.
        if (!m_IsCanUseName) return;
        long playerId = ObjManager.Instance.MainPlayer.GUID;
        int PositionId = GameManager.gameManager.GuildManager.GetPositionInGuild(playerId);
        Shark.Tab_GuildPermission dataById = DataInstance<Shark.Tab_GuildPermission>.Instance.GetDataById(PositionId);
        // The position's permission row must not have index 21 set to false; lists with 21 or
        // fewer entries skip this check.
        if (dataById.PermissionList.Count > 21 && dataById.PermissionList[21] == false)
        {
            MessageTipManager.ShowTips(14211);
            return;
        }
        // The name compared here and later sent is taken from NameLabel, while CanChange validates
        // NameInput.value.
        string name = NameLabel.text;
        GuildMemberUnit unit = GameManager.gameManager.GuildManager.CurGuild;
        if (unit != null && name == unit.GuildName)
        {
            MessageTipManager.ShowTips(14212);
            return;
        }
        if (!CanChange()) return;

        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_changeGuildNameId);
        if (itemCount <= 0)
        {
            MessageTipManager.ShowTips(11718);
            return;
        }
        // The name travels as the box's parameter and comes back as the object handed to
        // ChangeNameAsk.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(14215, new object[]{name}), null, ChangeNameAsk, null, name, null, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));

    }
    private void ChangeNameAsk(object o)
    {
        var guild = GameManager.gameManager.GuildManager.CurGuild; 
        // The request is dropped if the player has no current guild when OK is pressed.
        if(guild == null) return;
        Shark.CG_SetGuildName req = new Shark.CG_SetGuildName();
        req.GuildId = guild.GuildGuidId;
        req.Name = o.ToString();
        Shark.NetworkSystem.Instance.SendMessage(req);
    }

    private void Init()
    {
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_changeGuildNameId);
        Games.Item.CItem item = ItemCtrl.Item;
        // Reuses the control's existing CItem when it has one. CleanUp resets it before the id and
        // owned count are filled in, and a need count of 1 is set against that count.
        if (item == null) item = new Games.Item.CItem();
        item.CleanUp();
        item.ItemId = m_changeGuildNameId;
        item.ItemCount = count;
        ItemCtrl.SetNeedCount(1);
        ItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(2401));
        ItemCtrl.SetBtnOnClickNoneBtn();
        
        UpdateBtn();
        NameLabel.text = StrDictionary.GetClientDictionaryString(2020046);
    }


    private void UpdateBtn()
    {
        bool bEnable = true;
        if (!m_IsCanUseName)
        {
            bEnable = false;
        }
        else
        {
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_changeGuildNameId);
            if (count <= 0)
            {
                bEnable = false;
            }
        }
        OKButton.gameObject.SetActive(bEnable);
        OKDisabledButton.SetActive(!bEnable);
    }

    private bool CanChange()
    {
        if (!CheckGuildNameCount())
        {
            MessageTipManager.ShowTips(3225);
            return false;
        }
        int result;
        // Rejected when int.TryParse accepts the whole text, e.g. "12345" or "-12".
        if (isNumberic(NameInput.value, out result))
        {
            MessageTipManager.ShowTips(2460);
            return false;
        }

        if (!CheckGuildNameNull())
        {
            MessageTipManager.ShowTips(3226);
            return false;
        }

        // A failed emoji check also empties both the input and the label.
        if (containsEmoji(NameInput.value))
        {
            NameInput.value = null;
            NameLabel.text = null;
            MessageTipManager.ShowTips(1663058);
            return false;
        }
        if(UITool.HaveShieldStr(NameInput.value))
        {
            MessageTipManager.ShowTips(11304);
            return false;
        }

        return true;
    }

    private bool CheckGuildNameCount()
    {
        bool result = false;
        int len = NameInput.value.Length;
        // Length counts UTF-16 code units, so 2 to 5 units pass, e.g. "ab" passes and "abcdef"
        // fails.
        if (len >= 2 && len <= 5)  result = true;
        return result;
    }

    private bool isNumberic(string message, out int result)
    {
        return int.TryParse(message, out result);
    }

    private bool CheckGuildNameNull()
    {
        if (string.IsNullOrEmpty(NameInput.value) || NameInput.value == StrDictionary.GetClientDictionaryString(3228)) return false;
        return true;
    }

    /// <summary>
    /// Returns true on the first character that isEmojiCharacter rejects. Because char is 16-bit,
    /// each half of a surrogate pair (0xD800 to 0xDFFF) is rejected, so any character written as a
    /// surrogate pair, as most emoji are, makes the result true. 0xFFFE and 0xFFFF are also
    /// rejected.
    /// </summary>
    private bool containsEmoji(string source)
    {
        int len = source.Length;
        for (int i = 0; i < len; i++)
        {
            char codePoint = source[i];
            if (!isEmojiCharacter(codePoint))
            {
                return true;
            }
        }
        return false;
    }
    private bool isEmojiCharacter(char codePoint)
    {
        return (codePoint == 0x0) ||
               (codePoint == 0x9) ||
               (codePoint == 0xA) ||
               (codePoint == 0xD) ||
               ((codePoint >= 0x20) && (codePoint <= 0xD7FF)) ||
               ((codePoint >= 0xE000) && (codePoint <= 0xFFFD)) ||
               ((codePoint >= 0x10000) && (codePoint <= 0x10FFFF));
    }
}
