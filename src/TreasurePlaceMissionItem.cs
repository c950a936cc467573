/*
 * Shows one mission row in the treasure-place list, with item icon, name, progress against the
 * current layer's limit, description and a go or done button, and sends the go button to the
 * screen where the mission can be done. The owning panel calls InitItem to bind a mission and
 * UpdateItem to redraw it with the same mission, and reads MissionData back when re-sorting rows.
 * Widget binding is lazy and guarded, so InitItem works even if it runs before Awake.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Shark;
using System.Text;
using Games.Item;

public class TreasurePlaceMissionItem : ComponentBase
{
    private UIItemCtrl m_MissionCtrl;
    private UILabel m_MissionName;
    private UILabel m_MissionLimit;
    private UILabel m_MissionDesc;
    private UILabel m_MissionDesc2;
    private UIButton m_GoBtn;
    private GameObject m_DoneBtn;


    private Tab_SYHCangBaoMission m_Data;
    private AttributeList list;

    //服务器信息
    private ServerConfig m_ServerConfig { get { return GameManager.gameManager.ServerCfg; } }
    /// <summary>
    /// Read by the panel when re-sorting rows; null until InitItem has run.
    /// </summary>
    public Tab_SYHCangBaoMission MissionData { get { return m_Data; } }
    private void InitAttr()
    {
        // The null check makes binding run only once, so the click delegate is never added twice.
        if (list != null)
            return;
        list = GetAttrList();
        m_MissionCtrl = CheckAndAddComp<UIItemCtrl>(list.m_lstGameObj[0]);
        
        m_DoneBtn = list.m_lstGameObj[1];
        m_MissionName = list.m_lstLabel[0];
        m_MissionLimit = list.m_lstLabel[1];

        m_MissionDesc = list.m_lstLabel[2];
        m_MissionDesc2 = list.m_lstLabel[3];

        m_GoBtn = list.m_lstUIButton[0];

        m_GoBtn.onClick.Add(new EventDelegate(GoBtnOnClick));

    }

    public override void Awake()
    {
        InitAttr();
    }

    public void InitItem(Tab_SYHCangBaoMission vData)
    {
        InitAttr();

        m_Data = vData;

        int nLayer = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_SYHCangBaoLayer);

        CItem item = new CItem();
        item.ItemId = vData.ShowItemId;
        m_MissionCtrl.ChangeItem(item);

        m_MissionName.text = m_Data.ActivityName;
        int act = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.MDId);
        // The limit is taken for the current layer, so the layer must be a valid index into
        // CountLimitList; e.g. progress 3 with limit 5 shows "3/5".
        int limit = m_Data.CountLimitList[nLayer];
        StringBuilder str1 = MyStrBuilder.Get();
        str1.Append(act);
        str1.Append("/");
        str1.Append(limit);
        string str = str1.ToString();
        // The pooled builder is returned only after ToString has produced the text.
        MyStrBuilder.Recycle(str1);
        m_MissionLimit.text = str;


        string desc = StrDictionary.GetClientDictionaryString(m_Data.DicId, m_Data.Score);
        m_MissionDesc.text = desc;
        m_MissionDesc2.text = m_Data.Score + StrDictionary.GetClientDictionaryString(1662061);

        //任务已完成
        if (nLayer==3)
        {
            if ( act * m_Data.Score >= m_Data.CountLimitList[3]*m_Data.Score)
            {
                m_GoBtn.gameObject.SetActive(false);
                m_DoneBtn.SetActive(true);
            }
            else
            {
                m_GoBtn.gameObject.SetActive(true);
                m_DoneBtn.SetActive(false);
            }
        }
        else
        {
            m_GoBtn.gameObject.SetActive(true);
            m_DoneBtn.SetActive(false);
        }

    }

    /// <summary>
    /// 更新进度
    /// </summary>
    public void UpdateItem()
    {
        // Does nothing before the first InitItem.
        if(m_Data!=null)
        {
            InitItem(m_Data);
        }    
    }

    public void GoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (m_Data != null)
        {
            // Missions tied to an activity open the activity screen and then fire a jump event;
            // when FuLiDaTing.IsFuLiDaTingActivity is true the jump uses 56 instead of the
            // activity id.
            if (m_Data.ActivityId > 0)
            {
                if (!CheckFunctionOpen())
                {
                    return;
                }
                Tab_ActivityBase tab = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ActivityId);
                if (tab != null)
                {
                    UIManager.ShowUI(UIInfo.ActivityUI, delegate (bool bSync, object[] vParam)
                    {
                        if(GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ActivityId))
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                        }
                        else
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ActivityId);

                    });
                }
            }
            else
            {
                // Otherwise the row's table ID picks the target; IDs with an empty case, or with
                // no case, do nothing.
                switch (m_Data.ID)
                {
                    case 1:
                        break;
                    case 2:
                        OpenUIOnClick();
                        break;
                    case 3:
                        int nVcare = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_MenbershipVarCare);
                        // Opens the treasure UI only when the EMDI_MenbershipVarCare value is at
                        // least 101; otherwise a tip is shown.
                        if (nVcare >= 101)
                        {
                            UIManager.ShowUI(UIInfo.TreasureUI, delegate (bool bSync, object[] vParam)
                            {
                                UIManager.AddCacheUIInfo(4);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(1662062);
                        }
                        break;
                    case 4:
                        OpenUIOnClick();
                        break;
                    case 5:
                        WorldBossBtnClick(2);
                        break;
                    case 6:
                        break;
                    case 7:
                        if (!CheckFunctionOpen())
                        {
                            return;
                        }
                        // The cache entry is added before ShowUI opens the panel.
                        UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, -1);
                        UIManager.ShowUI(UIInfo.TattooPanel, null);
                        break;
                    case 8:
                        break;
                    case 9:
                        WorldBossBtnClick(4);
                        break;
                    case 10:
                        break;
                    case 11:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 深渊世界boss跳转
    /// </summary>
    /// <param name="Type"></param>
    void WorldBossBtnClick(int Type)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        // Type is handed to ShowUI along with WorldBossUILogic.OnItemBtnClick; the callers here
        // pass 2 or 4.
        UIManager.ShowUI(m_Data.UIID, WorldBossUILogic.OnItemBtnClick, Type);
    }
    void OpenUIOnClick()
    {
        if (!CheckFunctionOpen())
        {
            return;
        }
        UIManager.ShowUI(m_Data.UIID, null);

    }

    /// <summary>
    /// ---------公共------
    /// </summary>

    //检查功能开放
    bool CheckFunctionOpen()
    {
        // -1 means no function gate. Otherwise the function-open bit decides, and when it is off
        // the function's locked tip is shown if its table row exists.
        if (m_Data.FuntionOpenID != -1)
        {
            bool bIsOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_Data.FuntionOpenID);
            if (!bIsOpen)
            {
                Tab_FunctionBase tab = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FuntionOpenID);
                if (tab != null)
                {
                    MessageTipManager.ShowTips(tab.LockedTipsID);
                }
            }
            return bIsOpen;
        }
        return true;
    }
}
