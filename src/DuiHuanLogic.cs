using Shark;

/// <summary>
/// The gift-code (CDK) page of the welfare screen: the player types a code and the exchange
/// button sends it to the server (CG_DuiHuanCode_Ask), which answers with the reward or a tip.
/// </summary>
public class DuiHuanLogic : ComponentBase
{
    private UIInput m_CodeInput;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_CodeInput = attrList.m_lstGameObj[0].GetComponent<UIInput>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnExchangeBtnClick));
    }

    public override void OnEnable()
    {
        if (m_CodeInput != null)
        {
            m_CodeInput.value = string.Empty;
        }
    }

    private void OnExchangeBtnClick()
    {
        string code = m_CodeInput != null ? m_CodeInput.value : null;
        if (string.IsNullOrEmpty(code) || code.Trim().Length == 0)
        {
            return;
        }
        CG_DuiHuanCode_Ask msg = new CG_DuiHuanCode_Ask();
        msg.InputValue = code.Trim();
        NetworkSystem.Instance.SendMessage(msg);
        m_CodeInput.value = string.Empty;
    }
}
