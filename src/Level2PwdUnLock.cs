/*
 * Single-input dialog: confirming sends the typed text as an Operate4PasswordAndAnswer request,
 * while closing clears the input and plays the close animation before deactivating the object.
 */
using UnityEngine;
using Shark;

public class Level2PwdUnLock : ComponentBase
{
    private UIInput m_Input;
    private UILabel m_DescLabel;

    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    private void SetAttributes()
    {
        AttributeList RefParams = GetAttrList();
        m_Input = RefParams.m_lstGameObj[0].GetComponent<UIInput>();
        m_DescLabel = RefParams.m_lstGameObj[1].GetComponent<UILabel>();
        // Button 1 closes and button 0 confirms; the input's own UIButton only plays a sound when
        // clicked.
        RefParams.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
        RefParams.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTrue));

        m_DescLabel.text = StrDictionary.GetClientDictionaryString(1669395);
        m_Input.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));
    }

    private void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }

    public override void OnDisable()
    {
        // The input is cleared on disable and again before closing, so typed text does not show
        // the next time the panel opens.
        m_Input.value = "";
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        OnDisable();
        UIAnimationUtil.CommonCloseUI(gameObject, new EventDelegate.Callback(FinishCallBack), null, false);
    }

    private void FinishCallBack()
    {
        gameObject.SetActive(false);
    }

    public void OnClickTrue()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Only strParam_1 is set, and the panel does not close itself after sending.
        CG_SetLevel2Pwd_Ask msg = new CG_SetLevel2Pwd_Ask();
        msg.Level2PwdType = (int)Level2PwdType.Operate4PasswordAndAnswer;
        msg.strParam_1 = m_Input.value;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
