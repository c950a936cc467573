/*
 * Sends the current password and the security answer to the server as one CG_SetLevel2Pwd_Ask of
 * type ClearPassword, in strParam_1 and strParam_2. It follows the same pattern as the
 * change-password panel, with two inputs instead of three.
 */
using UnityEngine;
using Shark;

/// <summary>
/// Sub-panel for clearing the second password: the current password and the answer to the
/// security question. Button 0 confirms, 1 closes; the fields are cleared on hide.
/// </summary>
public class Level2PwdClearPwd : ComponentBase
{
    private UIInput m_PwdInput;
    private UIInput m_AnswerInput;

    public override void Awake()
    {
        AttributeList RefParams = GetAttrList();
        m_PwdInput = RefParams.m_lstGameObj[0].GetComponent<UIInput>();
        m_AnswerInput = RefParams.m_lstGameObj[1].GetComponent<UIInput>();
        RefParams.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTrue));
        RefParams.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
        // Each input's UIButton only plays the normal click sound.
        m_PwdInput.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));
        m_AnswerInput.GetComponent<UIButton>().onClick.Add(new EventDelegate(InputClick));
    }

    public override void OnDisable()
    {
        m_PwdInput.value = "";
        m_AnswerInput.value = "";
    }

    private void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UISOUND_CLOSEBTN);
        // The fields are cleared here, and again in OnDisable when FinishCallBack deactivates the
        // object, so no text remains after closing.
        OnDisable();
        UIAnimationUtil.CommonCloseUI(gameObject, new EventDelegate.Callback(FinishCallBack), null, false);
    }

    private void FinishCallBack()
    {
        gameObject.SetActive(false);
    }

    public void OnClickTrue()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO);
        CG_SetLevel2Pwd_Ask msg = new CG_SetLevel2Pwd_Ask();
        msg.Level2PwdType = (int)Level2PwdType.ClearPassword;
        msg.strParam_1 = m_PwdInput.value;
        msg.strParam_2 = m_AnswerInput.value;
        // The panel stays open and filled after sending; only hiding or destruction empties the
        // inputs.
        NetworkSystem.Instance.SendMessage(msg);
    }
}
