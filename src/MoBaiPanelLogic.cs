/*
 * Wires the panel's button to play the click sound and open KingMoBaiUI. It writes the integer
 * counts carried by the flower and bomb events into the two labels as plain numbers.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 技能栏旁的膜拜入口：按钮打开膜拜城主界面（UIInfo.KingMoBaiUI），并显示收到的鲜花与鸡蛋
/// （炸弹）数（Event_UpdateMoBaiFlower / Event_UpdateMoBaiBomb 带来新的数目）。
/// AttributeList：按钮 0 膜拜；标签 0 鲜花数，1 炸弹数。
/// </summary>
public class MoBaiPanelLogic : ComponentBase
{
    private UILabel m_FlowerLabel;
    private UILabel m_BombLabel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnMoBaiBtnClick));
        m_FlowerLabel = attrList.m_lstLabel[0];
        m_BombLabel = attrList.m_lstLabel[1];
        // The subscriptions are made in Awake and removed only in OnDestroy, so they stay in place
        // while the object is disabled.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateMoBaiFlower, UpdateFlower);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateMoBaiBomb, UpdateBomb);
    }

    public override void OnDestroy()
    {
        // The same method groups are passed as in Awake. Delegates built from the same method on
        // the same instance compare equal, which lets the registrations be matched and removed.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateMoBaiFlower, UpdateFlower);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateMoBaiBomb, UpdateBomb);
    }

    private void UpdateFlower(int nCount)
    {
        UIManager.SetLabel(m_FlowerLabel, nCount.ToString());
    }

    private void UpdateBomb(int nCount)
    {
        UIManager.SetLabel(m_BombLabel, nCount.ToString());
    }

    private void OnMoBaiBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO);
        UIManager.ShowUI(UIInfo.KingMoBaiUI);
    }
}
