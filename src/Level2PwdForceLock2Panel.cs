using UnityEngine;
using Shark;

/// <summary>
/// Second step of the forced unlock: tells the player that the password is removed after the
/// waiting time and asks for confirmation. Button 0 confirms (ForceLock), 1 closes.
/// </summary>
public class Level2PwdForceLock2Panel : ComponentBase
{
    public override void Awake()
    {
        AttributeList RefParams = GetAttrList();
        RefParams.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTrue));
        RefParams.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickClose));
    }

    public override void OnDestroy()
    {
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UISOUND_CLOSEBTN);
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
        msg.Level2PwdType = (int)Level2PwdType.ForceLock;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
