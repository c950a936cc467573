/*
 * Lists the discount entries due today. An entry counts when the server's open date at midnight,
 * plus the row's KaiFuPaiHangId days, is later than now but less than a whole day away. Card
 * objects are reused from m_AllZheKouItem or cloned from a template, and the leftovers are hidden.
 * The grid is then repositioned and the scroll view put back at its start. The same date test
 * decides whether any of today's entries can still be bought, and the result is sent out as a
 * red-point state after purchases. Awake wires the panel, registers that check and fills the list.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using System;
public class ZheKouShopUI : ComponentBase
{
    private List<GameObject> m_AllZheKouItem = new List<GameObject>(); 
    private GameObject m_Item;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;

    /// <summary>
    /// Set by InitPanel from its argument.
    /// </summary>
    private int m_curSelectId = -1;
    private void InitInspector()
    {
        AttributeList tempAttrList = GetAttrList();
        List<GameObject> tempGOList = tempAttrList.m_lstGameObj;
        m_ScrollView = tempGOList[0].GetComponent<UIScrollView>();
        m_Grid = tempGOList[1].GetComponent<UIGrid>();
        m_Item = tempGOList[2];
        tempAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseUI));
    }

    public override void Awake()
    {
        InitInspector();
        HandlerOnEnable();
        InitPanel(0);

    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTuiJianStateAfterBuyItem, CheckRedPoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTuiJianStateAfterBuyItem, CheckRedPoint);
    }

    public void InitPanel(int nId)
    {
        m_curSelectId = nId;
        int index = 0;
        List<Tab_ZheKouShangDian> listData = DataInstance<Tab_ZheKouShangDian>.Instance.ListData;
        DateTime tServerOpenDate = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        DateTime tCurDateTime = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < listData.Count; i++)
        {
            // Suppose the server opened at midnight of day D and KaiFuPaiHangId is 3. Then tDate
            // is D+3 at midnight. At D+2 15:00 the gap is 9 hours, Days is 0, and the row shows.
            // From D+3 at midnight on, tDate is no longer later than now, so it is dropped.
            DateTime tDate = tServerOpenDate.AddDays(listData[i].KaiFuPaiHangId);
            if (tDate > tCurDateTime)
            {
                TimeSpan timespan = tDate - tCurDateTime;
                if (timespan.Days == 0)
                {

                    GameObject iconObj = null;
                    // Reuses the card at the same position when one exists. Otherwise it clones
                    // the template under the grid and keeps the clone for later calls.
                    if (index < m_AllZheKouItem.Count)
                    {
                        iconObj = m_AllZheKouItem[index];
                    }
                    else
                    {
                        iconObj = NGUITools.AddChild(m_Grid.gameObject, m_Item, false);
                        m_AllZheKouItem.Add(iconObj);
                    }

                    SMDZheKouShangDianUnit temp = GameManager.gameManager.PlayerDataPool.GetZheKouShangDianUnit(listData[i].ID);


                    // Names are ID plus 1000000, so ID 25 becomes "1000025". IDs below 9000000
                    // give seven-digit names whose string order matches ID order, and the hidden
                    // "ZZ" names come after them.
                    iconObj.name = (listData[i].ID+1000000).ToString();
                    ZheKouItem item = CheckAndAddComp<ZheKouItem>(iconObj);
                    iconObj.SetActive(true);
                    item.Init(listData[i]);
                    
                    index++;
                    
                }
            }
        }

        for (int i = index;i < m_AllZheKouItem.Count;i++)
        {
            m_AllZheKouItem[i].SetActive(false);
            m_AllZheKouItem[i].name = "ZZ";
        }
        m_Grid.Reposition();
        // Turning off any running SpringPanel stops leftover scroll motion before the clip offset
        // is reset to zero.
        SpringPanel tSpringPanel = m_ScrollView.GetComponent<SpringPanel>();
        if(tSpringPanel != null)
        {
            tSpringPanel.enabled = false;
        }
        m_ScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
    }

    private void CheckRedPoint()
    {
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetGetPathItemTuiJianState,!CheckCurZheKouShopIsSellOut());
    }

    /// <summary>
    /// Returns true when every entry due today has BuyCount equal to MaxCount. It also returns true
    /// when none is due, and the red point is then cleared.
    /// </summary>
    private bool CheckCurZheKouShopIsSellOut()
    {
        DateTime tServerOpenDate = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        DateTime tCurDateTime = ServerTimeHelper.GetCurDateTime();

        List<Tab_ZheKouShangDian> listData = DataInstance<Tab_ZheKouShangDian>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            DateTime tDate = tServerOpenDate.AddDays(listData[i].KaiFuPaiHangId);
            if (tDate > tCurDateTime)
            {
                TimeSpan timespan = tDate - tCurDateTime;
                if (timespan.Days == 0)
                {
                    SMDZheKouShangDianUnit tUnit = GameManager.gameManager.PlayerDataPool.GetZheKouShangDianUnit(listData[i].ID);
                    if(!(tUnit != null && tUnit.BuyCount==listData[i].MaxCount))
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    private  void OnClickCloseUI()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundDefine.ButtonClick, 1.0f);
       
        // Closes through UIManager when it knows the panel; otherwise it just deactivates this
        // object.
        if(UIManager.GetUIByUIInfo(UIInfo.ZheKouShopUI) != null)
        {
            UIManager.CloseUI(UIInfo.ZheKouShopUI);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
