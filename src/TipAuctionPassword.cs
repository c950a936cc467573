/*
 * Runs a numeric keypad that collects a six-digit auction password, then lists an item, relists it
 * or buys it. An open event passes a long, two ints and a type code to Init, which keeps them
 * until OK is pressed. Digit and clear buttons edit the Password property, whose setter copies it
 * into the label. OK requires exactly six digits. It then either opens a confirmation box whose
 * callback sends the listing request or buys directly, and finally closes this tip together with
 * the auction panel.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class TipAuctionPassword : ComponentBase
{
    private UILabel m_PassowordLabel;
    private string m_Password;
    /// <summary>
    /// Setting the property also rewrites the label. Assigning m_Password directly leaves the label
    /// alone, which OnClearBtnClick relies on to keep its prompt text.
    /// </summary>
    public string Password
    {
        get { return m_Password; }
        set
        {
            m_Password = value;
            UpdateLabel();
        }
    }

    /// <summary>
    /// Init casts its int to this enum: 0 is Type_StallOn, 1 is Type_ReStallOn and 2 is Type_Buy.
    /// </summary>
    public enum EAuctionPasswordType
    {
        Type_StallOn,
        Type_ReStallOn,
        Type_Buy,
    }

    private long m_lParam;
    private int m_nParam0;
    private int m_nParam1;
    private EAuctionPasswordType m_Type;

    private void InitInspector()
    {
        var attlist = GetAttrList();
        var list_go = attlist.m_lstGameObj;
        var list_btn = attlist.m_lstUIButton;

        m_PassowordLabel = list_go[0].GetComponent<UILabel>();

        // Button slots are fixed by index: 0 closes, 1 to 9 are digits, 10 clears, 11 is zero and
        // 12 confirms.
        list_btn[0].ReLocateCmp(ClosePanel);
        list_btn[1].ReLocateCmp(OnOneBtnClick);
        list_btn[2].ReLocateCmp(OnTowBtnClick);
        list_btn[3].ReLocateCmp(OnThreeBtnClick);
        list_btn[4].ReLocateCmp(OnFourBtnClick);
        list_btn[5].ReLocateCmp(OnFiveBtnClick);
        list_btn[6].ReLocateCmp(OnSixBtnClick);
        list_btn[7].ReLocateCmp(OnSevenBtnClick);
        list_btn[8].ReLocateCmp(OnEightBtnClick);
        list_btn[9].ReLocateCmp(OnNineBtnClick);
        list_btn[10].ReLocateCmp(OnClearBtnClick);
        list_btn[11].ReLocateCmp(OnZeroBtnClick);
        list_btn[12].ReLocateCmp(OKBtnOnClick);
    }

    public override void Awake()
    {
        InitInspector();
        // Starts the password empty without touching the label.
        m_Password = string.Empty;
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<long, int, int,int>(EEventType.Event_OnAuctionPasswordUIOpen, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long, int, int, int>(EEventType.Event_OnAuctionPasswordUIOpen, Init);
    }

    /// <summary>
    /// The parameters are stored unchanged and read only when OK is pressed.
    /// </summary>
    public void Init(long lParam, int nParam0, int nParam1,int eType)
    {
        InitInspector();
        m_lParam = lParam;
        m_nParam0 = nParam0;
        m_nParam1 = nParam1;
        m_Type = (EAuctionPasswordType)eType;
    }

    private void UpdateLabel()
    {
        m_PassowordLabel.text = Password;
    }

    private void OnNumberBtnOnClick(int num)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //判断是否为空
        int value = 0;
        // After the last digit is cleared the label holds a non-numeric prompt, so a failed parse
        // resets the password before the new digit is appended.
        if (!int.TryParse(m_PassowordLabel.text, out value))
        {
            Password = string.Empty;
        }

        //判断是否大于6位数
        if (Password.Length >= 6)
        {
            //提示密码超额了
            MessageTipManager.ShowTips(1662117);
            return;
        }

        // Example: "12345" plus 6 gives "123456". Pressing 7 next hits the six-character limit and
        // only shows the tip.
        Password = Password + num;
    }

    /// <summary>
    /// 1
    /// </summary>
    public void OnOneBtnClick()
    {
        OnNumberBtnOnClick(1);
    }

    /// <summary>
    /// 2
    /// </summary>
    public void OnTowBtnClick()
    {
        OnNumberBtnOnClick(2);
    }
    /// <summary>
    /// 3
    /// </summary>
    public void OnThreeBtnClick()
    {
        OnNumberBtnOnClick(3);
    }
    /// <summary>
    /// 4
    /// </summary>
    public void OnFourBtnClick()
    {
        OnNumberBtnOnClick(4);
    }

    /// <summary>
    /// 5
    /// </summary>
    public void OnFiveBtnClick()
    {
        OnNumberBtnOnClick(5);
    }

    /// <summary>
    /// 6
    /// </summary>
    public void OnSixBtnClick()
    {
        OnNumberBtnOnClick(6);
    }
    /// <summary>
    /// 7
    /// </summary>
    public void OnSevenBtnClick()
    {
        OnNumberBtnOnClick(7);
    }
    /// <summary>
    /// 8
    /// </summary>
    public void OnEightBtnClick()
    {
        OnNumberBtnOnClick(8);
    }
    /// <summary>
    /// 9
    /// </summary>
    public void OnNineBtnClick()
    {
        OnNumberBtnOnClick(9);
    }
    /// <summary>
    /// 0
    /// </summary>
    public void OnZeroBtnClick()
    {
        OnNumberBtnOnClick(0);
    }

    public void OnClearBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Removes the last character. When that empties the password, the label shows a dictionary
        // prompt instead of an empty string.
        int index = Password.Length;
        if (index > 0)
        {
            string password = Password.Remove(index - 1);
            if (password.Length == 0)
            {
                m_PassowordLabel.text = StrDictionary.GetClientDictionaryString(1662118);
                m_Password = string.Empty;
            }
            else
            {
                Password = password;
            }
        }
    }

    public void OKBtnOnClick()
    {
        //判断是否为空
        int value = 0;
        // An empty password fails the parse, so OK does nothing. A non-empty one must be exactly
        // six characters, or a tip is shown.
        if (int.TryParse(Password, out value))
        {
            //判断密码是否为6位数
            if (Password.Length == 6)
            {
                //判断上架还是购买
                string title = StrDictionary.GetClientDictionaryString(1662119);
                string context = StrDictionary.GetClientDictionaryString(1662120) + Password + StrDictionary.GetClientDictionaryString(1662121);
                // The unit carries every value the listing needs, so the confirmation callback can
                // work from it after this panel has closed.
                AuctionSaleUnit unit = new AuctionSaleUnit();
                unit.LongParma = m_lParam;
                unit.IntParam0 = m_nParam0;
                unit.IntParam1 = m_nParam1;
                unit.Password = Password;
                switch (m_Type)
                {
                    case EAuctionPasswordType.Type_StallOn:
                        unit.Type = 0;
                        MessageBoxLogic.OpenOKCancelBox(context, title, PasswordBtnOnClick, null, unit);
                        break;
                    case EAuctionPasswordType.Type_ReStallOn:
                        unit.Type = 1;
                        MessageBoxLogic.OpenOKCancelBox(context, title, PasswordBtnOnClick, null, unit);
                        break;
                    case EAuctionPasswordType.Type_Buy:
                        // Buying skips the confirmation box and passes a count of 1.
                        AuctionItemOperator.BuyItem(m_lParam, 1, Password);
                        break;
                }

                // Runs for every type, closing this tip and the auction panel.
                CloseUIBtnOnClick();
            }
            else
            {
                MessageTipManager.ShowTips(1662122);
                return;
            }
        }
    }

    public void PasswordBtnOnClick(object vParam)
    {
        AuctionSaleUnit unit = vParam as AuctionSaleUnit;
        // Type 0 calls StallOn and type 1 calls ReStallOn; any other value does nothing.
        switch (unit.Type)
        {
            //上架
            case 0:
                AuctionItemOperator.StallOn(unit.LongParma, unit.IntParam0, unit.IntParam1, unit.Password);
                break;
            //重新上架
            case 1:
                AuctionItemOperator.ReStallOn(unit.LongParma, unit.IntParam0, unit.IntParam1, unit.Password);
                break;
        }
    }

    /// <summary>
    /// Closes only this tip, unlike CloseUIBtnOnClick, which also closes the auction panel and
    /// plays a sound.
    /// </summary>
    public void ClosePanel()
    {
        UIManager.CloseUI(UIInfo.TipAuctionPassword);
    }

    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.CloseUI(UIInfo.TipAuctionPassword);
        UIManager.CloseUI(UIInfo.AuctionPanelTow);
    }
}
