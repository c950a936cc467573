/*
 * Keeps the live instance in a static field so the static OnShowUI callback can reach it. Each
 * show writes the main player's level into the label and starts one 2-second timer that closes the
 * panel.
 */
using UnityEngine;

/// <summary>
/// 升级提示（界面 44）：打开时显示主角当前等级，2 秒后自行关闭。
/// AttributeList：标签 0 等级。
/// </summary>
public class LevelUpLabelLogic : ComponentBase
{
    private static LevelUpLabelLogic m_Instance = null;
    private UILabel m_LevelLabel;
    private int m_CloseTimer = -1;

    public override void Awake()
    {
        m_Instance = this;
        AttributeList attrList = GetAttrList();
        m_LevelLabel = attrList.m_lstLabel[0];
    }

    public override void OnDestroy()
    {
        // Clears the static only while it still points at this instance, so a newer instance set
        // by its own Awake is not lost.
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public static void OnShowUI(bool bSuccess, object[] param)
    {
        if (bSuccess && m_Instance != null)
        {
            m_Instance.ShowLevel();
        }
    }

    private void ShowLevel()
    {
        Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null && player.BaseAttr != null)
        {
            UIManager.SetLabel(m_LevelLabel, player.BaseAttr.Level.ToString());
        }
        // The old timer is removed first, so a second level-up within 2 seconds restarts the
        // countdown instead of closing early.
        RemoveTimer(m_CloseTimer);
        m_CloseTimer = CreateAndAddTimer(2.0f, 0f, 1, false, OnCloseTime);
    }

    private void OnCloseTime(object o)
    {
        m_CloseTimer = -1;
        UIManager.CloseUI(UIInfo.LevelUpLabel);
    }
}
