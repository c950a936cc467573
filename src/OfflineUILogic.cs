/*
 * Wires the two buttons of a disconnect dialog and shows the network error text. On an object
 * named "OfflineUI" both buttons go back to account selection; otherwise the first button asks the
 * network system to reconnect. Going back returns to login directly in the editor. Elsewhere it
 * plays a sound, clears cached UI, sends logout events with an online-time value, starts the
 * channel logout and returns to login after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;
public class OfflineUILogic : ComponentBase
{
    private UIButton m_OkBtn;
    private UIButton m_CloseBtn;
    private UILabel m_ErrorTipLab;
    
    #region 生命周期函数
    public override void Awake()
    {
        SetAttributes();
    }
    #endregion

    #region 私有函数
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // The object's name decides the first button's action: account selection on "OfflineUI",
        // reconnect on any other name.
        if (null != gameObject && "OfflineUI" == gameObject.name){
            attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
            attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        }else{
            attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnReconnect));
            attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(SelectAccountBtnOnClick));
        }
        // The error label is optional; when the list has no labels, no text is set.
        if (attrList.m_lstLabel.Count >0)
        {
            m_ErrorTipLab = attrList.m_lstLabel[0];
            UIManager.SetLabel(m_ErrorTipLab, NetworkSystem.Instance.errorMsg);
        }
    }

    private void OnReconnect()
    {
        NetworkSystem.Instance.ClientReconnect();
    }
    private void SelectAccountBtnOnClick()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            GameManager.Instance.BackToLogin();
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ClearAllCacheUI();
            SdkEvent.Dot("EVENT_LOGOUT");
            LitJson.JsonData data = new LitJson.JsonData();
            // The login time is subtracted from the server time, divided by 1000 and truncated to
            // an int, so a difference of 90500 gives 90.
            data["online_time"] = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);
            SdkEvent.DotShuShuTrack("logout", data.ToJson());
            ChanConnector.StartLogout();
            // The delayed return runs on StartCoroutineManager.inst rather than this component, so
            // it does not depend on this object's lifetime.
            StartCoroutineManager.inst.StartCoroutine(BackToLogin());
        }
    }

    IEnumerator BackToLogin()
    {
        // Waits 0.3 seconds after the logout call before going back to login.
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }
    #endregion

    #region 生命周期函数

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {

    }
    public override void OnDestroy()
    {
        // Runs the same cleanup as on disable, which is currently empty.
        OnDisable();
    }
    #endregion
}
