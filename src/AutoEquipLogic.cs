using UnityEngine;
using Games.Item;
using Shark;

/// <summary>
/// The "better gear" prompt of the main UI's bottom right: it shows the piece at the head of
/// the auto-equip queue (PlayerData.AutoEquip) with an equip button. Equipping or closing takes
/// the piece off the queue and shows the next; with the queue empty the prompt closes and the
/// queue may raise it again.
/// </summary>
public class AutoEquipLogic : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_NameLabel;
    private GameObject m_EffectRoot;
    private CItem m_CurItem;

    private AutoEquipItem AutoEquip { get { return GameManager.gameManager.PlayerDataPool.AutoEquip; } }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_EffectRoot = attrList.m_lstGameObj[1];
        m_NameLabel = attrList.m_lstLabel[0];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnEquipBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitAutoEquip, ShowNow);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitAutoEquip, ShowNow);
    }

    public void ShowEffect()
    {
        m_EffectRoot.SetActive(true);
    }

    public void HideEffect()
    {
        m_EffectRoot.SetActive(false);
    }

    /// <summary>Shows the piece at the head of the queue, or closes when there is none.</summary>
    private void ShowNow()
    {
        m_CurItem = AutoEquip != null && AutoEquip.IsAnyEquip() ? AutoEquip.GetNowEquip() : null;
        if (m_CurItem == null)
        {
            Close();
            return;
        }
        m_ItemCtrl.ChangeItem(m_CurItem, 1 << Constant.ItemShowType.BW_ITEMSHOW_TYPE_ICON);
        m_NameLabel.text = m_CurItem.GetName();
    }

    private void OnEquipBtnClick()
    {
        if (m_CurItem != null)
        {
            CG_EQUIP_ITEM msg = new CG_EQUIP_ITEM();
            msg.EquipGuid = m_CurItem.ItemGuid;
            msg.GuidSwap = -1;
            NetworkSystem.Instance.SendMessage(msg);
        }
        Next();
    }

    private void OnCloseBtnClick()
    {
        Next();
    }

    private void Next()
    {
        if (AutoEquip != null)
        {
            AutoEquip.EndAutoEquip();
        }
        ShowNow();
    }

    private void Close()
    {
        if (AutoEquip != null)
        {
            AutoEquip.IsShowing = false;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoEquipUI);
    }
}
