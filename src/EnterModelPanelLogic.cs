using UnityEngine;
using Shark;

/// <summary>
/// The common entry panel of an activity's copy scene: name and attempt count, an optional
/// ticket item, three buttons (1 team up, 2 sweep, 3 enter) and a button to buy attempts. A
/// concrete entrance (e.g. JuHunCopyScene) picks the buttons it shows and adds its own checks
/// on top of the base clicks.
/// </summary>
public class EnterModelPanelLogic : ComponentBase
{
    protected Tab_ActivityBase m_Data;
    protected Tab_CopySceneLimit m_CopySceneData;

    protected UILabel m_NameLabel;
    protected UILabel m_CountLimit;
    protected UIItemCtrl m_MenPiaoCtrl;
    protected GameObject m_Btn1;
    protected GameObject m_Btn2;
    protected GameObject m_Btn3;
    protected GameObject m_BuyAddCountBtn;

    protected bool m_bIsCanBuyCount;
    protected bool m_bIsNeedMenPiao;

    protected void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_CountLimit = attrList.m_lstLabel[1];
        m_MenPiaoCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_Btn1 = attrList.m_lstGameObj[1];
        m_Btn2 = attrList.m_lstGameObj[2];
        m_Btn3 = attrList.m_lstGameObj[3];
        m_BuyAddCountBtn = attrList.m_lstGameObj[4];
        UIEventListener.Get(m_Btn1).onClick = go => Btn1OnClick();
        UIEventListener.Get(m_Btn2).onClick = go => Btn2OnClick();
        UIEventListener.Get(m_Btn3).onClick = go => Btn3OnClick();
        UIEventListener.Get(m_BuyAddCountBtn).onClick = go => BuyAddCountBtnOnClick();
    }

    public virtual void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        m_Data = vData;
        m_bIsCanBuyCount = bIsCanBuyCount;
        m_bIsNeedMenPiao = bIsNeedMenPiao;
        m_CopySceneData = vData != null ? DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID) : null;
        if (vData == null)
        {
            return;
        }
        m_NameLabel.text = vData.Name;
        m_BuyAddCountBtn.SetActive(bIsCanBuyCount);
        m_MenPiaoCtrl.gameObject.SetActive(bIsNeedMenPiao && m_CopySceneData != null && m_CopySceneData.CostItemID > 0);
        if (m_MenPiaoCtrl.gameObject.activeSelf)
        {
            Games.Item.CItem ticket = new Games.Item.CItem();
            ticket.ItemId = m_CopySceneData.CostItemID;
            m_MenPiaoCtrl.ChangeItem(ticket, 1 << Constant.ItemShowType.BW_ITEMSHOW_TYPE_ICON);
        }
    }

    /// <summary>Team up for the copy scene: opens the team platform.</summary>
    public virtual void Btn1OnClick()
    {
        UIManager.ShowUI(UIInfo.TeamRoot, TeamRootUILogic.ShowPlatformUI);
    }

    public virtual void Btn2OnClick()
    {
    }

    public virtual void Btn3OnClick()
    {
    }

    public virtual void BuyAddCountBtnOnClick()
    {
    }

    /// <summary>
    /// Whether the player may go to the copy scene now: the activity and its copy scene must be
    /// known, the player's level must reach the copy scene's minimum, and the player must not be
    /// in a copy scene already (only from a normal scene, type 0).
    /// </summary>
    protected bool JugleGotoCopyScene()
    {
        if (m_Data == null || m_CopySceneData == null)
        {
            return false;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < m_CopySceneData.MinLvl)
        {
            return false;
        }
        Tab_SceneClass sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (sceneClass != null && sceneClass.Type != 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>Message-box answer: leaves the team; the copy scene is entered from the next click.</summary>
    public void LeaveTeamAndGoCopyScene(System.Object param)
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);
    }
}
