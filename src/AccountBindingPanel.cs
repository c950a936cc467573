using Shark;

/// <summary>
/// The phone binding dialog of the black-card offer: the player picks the dialling code (from
/// the country list), types the phone number, asks the platform for an SMS code and binds. The
/// platform's answer goes to EntityBlackCardPanel.OnBindPhoneAccount, which reads the number
/// bound from BindPhone.
/// </summary>
public class AccountBindingPanel : ComponentBase
{
    /// <summary>The number of the last bind request.</summary>
    public static string BindPhone = string.Empty;

    private UIInput m_PhoneInput;
    private UIInput m_SmsInput;
    private UILabel m_AreaLabel;
    private CountryRegionPanel m_RegionPanel;
    private EntityBlackCardPanel m_Owner;
    /// <summary>1-based row of Tab_AreaCode, as the country list hands it back.</summary>
    private int m_AreaId = 1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_PhoneInput = attrList.m_lstGameObj[0].GetComponent<UIInput>();
        m_SmsInput = attrList.m_lstGameObj[1].GetComponent<UIInput>();
        m_AreaLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_RegionPanel = CheckAndAddComp<CountryRegionPanel>(attrList.m_lstGameObj[3]);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickArea));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickGetCode));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickBind));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickClose));
    }

    public void Init(EntityBlackCardPanel owner)
    {
        m_Owner = owner;
        SetRootObjActive(true);
        m_PhoneInput.value = string.Empty;
        m_SmsInput.value = string.Empty;
        m_RegionPanel.SetRootObjActive(false);
        SetSelection(m_AreaId);
    }

    /// <summary>Takes the dialling code chosen in the country list.</summary>
    public void SetSelection(int nAreaId)
    {
        m_AreaId = nAreaId;
        m_AreaLabel.text = "+" + GetAreaCode();
    }

    private string GetAreaCode()
    {
        var list = DataInstance<Tab_AreaCode>.Instance.ListData;
        if (list == null || m_AreaId < 1 || m_AreaId > list.Count)
        {
            return string.Empty;
        }
        return list[m_AreaId - 1].FrontNumber.ToString();
    }

    private void OnClickArea()
    {
        m_RegionPanel.SetRootObjActive(true);
        m_RegionPanel.Init(this);
    }

    private void OnClickGetCode()
    {
        string phone = m_PhoneInput.value;
        if (string.IsNullOrEmpty(phone))
        {
            return;
        }
        ChanConnector.getVerifyCodeCheck(GetAreaCode(), phone);
    }

    private void OnClickBind()
    {
        string phone = m_PhoneInput.value;
        string sms = m_SmsInput.value;
        if (string.IsNullOrEmpty(phone) || string.IsNullOrEmpty(sms))
        {
            return;
        }
        BindPhone = phone;
        ChanConnector.getBindPhoneAccount(GetAreaCode(), phone, sms);
    }

    private void OnClickClose()
    {
        SetRootObjActive(false);
    }
}
