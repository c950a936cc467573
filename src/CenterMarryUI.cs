/*
 * Drives the in-scene wedding HUD: an experience bar capped at 3344, four host-only buttons, a red
 * point for waiting guest applications, and a vertical shift that follows the main chat window.
 * Event_UpdateMarrySceneValue updates the bar and Event_UpdateMarryRedPoint updates the red point.
 * Both then call InItPanel, which rechecks button visibility against HunLiId and MyHunLiId.
 * Event_MainChatBtnOpt moves m_CenterTrm by 120 units when the chat opens or closes. Clicks apply
 * the same host check before sending CG_BaiTang_Ask or opening guest management.
 */
using Shark;
using Games;
using UnityEngine;
using Games.GlobeDefine;

public class CenterMarryUI : ComponentBase
{
    /// <summary>
    /// These four buttons are shown or hidden together by InItPanel, and the loops there assume
    /// exactly four entries.
    /// </summary>
    public GameObject[] Btn_List = new GameObject[4];
    public UIProgressBar UIProgressBar;
    public UILabel m_ExpLabel;
    public UIGrid m_Grid;
    public GameObject m_RedPoint;

    /// <summary>
    /// This container is moved up or down by 120 units in step with the main chat window.
    /// </summary>
    private Transform m_CenterTrm;

    /// <summary>
    /// Awake also calls OnEnable and Start, so the events are registered and the bar starts at 0
    /// right away. Positions 2 to 5 of m_lstGameObj must be the four host buttons.
    /// </summary>
    public override void Awake()
    {
        AttributeList tAttributeList = transform.GetComponent<AttributeList>();
        UIProgressBar = tAttributeList.m_lstGameObj[0].GetComponent<UIProgressBar>();
        m_ExpLabel = tAttributeList.m_lstGameObj[1].GetComponent<UILabel>();
        Btn_List[0] = tAttributeList.m_lstGameObj[2];
        Btn_List[1] = tAttributeList.m_lstGameObj[3];
        Btn_List[2] = tAttributeList.m_lstGameObj[4];
        Btn_List[3] = tAttributeList.m_lstGameObj[5];
        m_Grid = tAttributeList.m_lstGameObj[6].GetComponent<UIGrid>();
        m_RedPoint = tAttributeList.m_lstGameObj[7];
        m_CenterTrm = tAttributeList.m_lstGameObj[8].transform;

        tAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickBaiTang));
        tAttributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickWuNv));
        tAttributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickShop));
        tAttributeList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBinKeGuanLi));

        OnEnable();
        Start();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateMarrySceneValue, UpdateExp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMarryRedPoint, UpdateBinkeGuanLiRedPoint);
        CEventManager.Instance.RegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, CenterBtnOpt);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateMarrySceneValue, UpdateExp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMarryRedPoint, UpdateBinkeGuanLiRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool, EMainChatBtnOpt>(EEventType.Event_MainChatBtnOpt, CenterBtnOpt);
    }

    public void Start()
    {
        UpdateExp(0);
    }

    public void InItPanel()
    {
        // The buttons appear only when the wedding on show is the player's own (HunLiId equals
        // MyHunLiId) and HunLiId isn't -1. Two values of -1 therefore don't count as a match.
        if (GameManager.gameManager.PlayerDataPool.HunLiId == GameManager.gameManager.PlayerDataPool.MyHunLiId && GameManager.gameManager.PlayerDataPool.HunLiId != -1)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (!Btn_List[i].activeSelf)
                    Btn_List[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < 4; ++i)
            {
                if (Btn_List[i].activeSelf)
                    Btn_List[i].SetActive(false);
            }
        }

        // The grid is repositioned after the visibility change, so the visible buttons close up
        // without gaps.
        m_Grid.Reposition();
    }

    public void InitCenterMarryPos()
    {
        // If the chat window is already open, the 120-unit lift that CenterBtnOpt applies on
        // opening is applied once here.
        if(GameManager.gameManager.m_bIsOpenMainChatUI)
        {
            m_CenterTrm.localPosition += new Vector3(0,120,0);
        }
    }

    /// <summary>
    /// 拜堂按钮
    /// </summary>
    public void OnClickBaiTang()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);

        // Only the host's own wedding sends the request. For anyone else, the click plays the
        // sound and does nothing more.
        if (GameManager.gameManager.PlayerDataPool.HunLiId == GameManager.gameManager.PlayerDataPool.MyHunLiId)
        {
            CG_BaiTang_Ask tMsg = new CG_BaiTang_Ask();
            NetworkSystem.Instance.SendMessage(tMsg);
        }
    }

    public void OnClickWuNv()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        UIManager.ShowUI(UIInfo.HuiXinShuoPanel);
    }

    /// <summary>
    /// 商店
    /// </summary>
    public void OnClickShop()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        ShopHelper.OpenShopBuyItemById(103050002);
    }

    /// <summary>
    /// 宾客管理
    /// </summary>
    public void OnClickBinKeGuanLi()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        // This uses the same host check as OnClickBaiTang but without the -1 test.
        if (GameManager.gameManager.PlayerDataPool.HunLiId == GameManager.gameManager.PlayerDataPool.MyHunLiId)
        {
            UIManager.ShowUI(UIInfo.BinKeGuanLiPanel);
        }
    }

    /// <summary>
    /// 更新管理宾客的红点
    /// </summary>
    public void UpdateBinkeGuanLiRedPoint()
    {
        // A null list is treated like an empty one and hides the red point.
        if (GameManager.gameManager.PlayerDataPool.MarryApplyList != null && GameManager.gameManager.PlayerDataPool.MarryApplyList.Count > 0)
        {
            if (!m_RedPoint.activeSelf)
                m_RedPoint.SetActive(true);
        }
        else
        {
            if (m_RedPoint.activeSelf)
                m_RedPoint.SetActive(false);
        }

        // Button visibility is rechecked here too, since the host state may have changed along
        // with the list.
        InItPanel();
    }

    /// <summary>
    /// 更新经验条
    /// </summary>
    public void UpdateExp(int value)
    {
        // Values above 3344 are clamped. For example, 5000 shows a full bar and "3344/3344", while
        // 1672 shows a half bar and "1672/3344". Values below zero are not clamped.
        if (value > 3344)
            value = 3344;
        UIProgressBar.value = (float)value / 3344.0f;
        m_ExpLabel.text = value.ToString() + "/3344";

        InItPanel();
    }

    private void CenterBtnOpt(bool bIsOpen, EMainChatBtnOpt eType)
    {
        // Only eChat is handled, and other options leave the position unchanged. Opening adds 120
        // and closing subtracts it, so each open needs one matching close to return to the start
        // position.
        switch (eType)
        {
            case EMainChatBtnOpt.eChat:
                {
                    if (bIsOpen)
                    {
                        m_CenterTrm.localPosition += new Vector3(0, 120, 0);
                    }
                    else
                    {
                        m_CenterTrm.localPosition -= new Vector3(0, 120, 0);
                    }
                }
                break;
        }
    }
}
