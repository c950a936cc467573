/*
 * Builds the ShenWangLiLian list from the Tab_ShenWangLiLian table and shows a bottom summary of
 * how many entries have been claimed. Each entry gets a stage: 1 when its bit in the
 * ShenWangLiLian mission data is set (claimed), 2 when ArtifactData reports its goal met, 3
 * otherwise. InitPanel fills the grid in three passes so that stage 2 rows come first, then stage
 * 3, then stage 1, and each row is set up through ShenWangLiLianTag.InitTag. The panel refreshes
 * on enable and on Event_UpdateShenWangLiLian. The bottom CanOpen button sends a
 * CG_OpenShenWangShiLian message with SendType 2.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using Games.Item;

internal class ShenWangLiLian : ComponentBase
{
    public UIScrollView m_ScrollView;
    public UIGrid m_Grid;
    public GameObject m_Tag;
    public UILabel m_DownLabel_1;
    public UILabel m_DownLabel_2;
    public UILabel m_DownLabel_3;
    public UILabel m_MiaoShuLabel;
    public GameObject m_DownCanOpen;
    public GameObject m_DownOpened;
    public GameObject m_DownNoOpen;
    GameObject itemRoot01;

    UIItemCtrl m_EquipCtrl;
    int nIndex;
    int nOpenNum;
    int nAllNum;
    /// <summary>
    /// Number of claimed entries and number of non-null table entries. Both are counted in the
    /// first pass of InitPanel and read by InitDownInfo.
    /// </summary>
    int nMark;
    int ALLTypeNum;

    ArtifactData ArtifactData
    {
        get { return GameManager.gameManager.PlayerDataPool.ArtifactData; }
    }

    /// <summary>
    /// itemRoot01 is created only once. InitAttr must run before the click binding, because
    /// m_DownCanOpen is assigned there.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitAttr();
        UIEventListener.Get(m_DownCanOpen).onClick = this.OnClickBtn;
        OnEnable();
    }

    /// <summary>
    /// Looks up every child by fixed path, so renaming a node in the prefab breaks the matching
    /// Find here. It also makes sure the m_Tag row template carries a ShenWangLiLianTag component.
    /// </summary>
    void InitAttr()
    {
        m_ScrollView = transform.Find("TagList/ScrollView").GetComponent<UIScrollView>();
        m_Grid = transform.Find("TagList/ScrollView/Table").GetComponent<UIGrid>();
        m_DownLabel_1 = transform.Find("DownItem/Label1").GetComponent<UILabel>();
        m_DownLabel_2 = transform.Find("DownItem/Label2").GetComponent<UILabel>();
        m_DownLabel_3 = transform.Find("DownItem/Label3").GetComponent<UILabel>();
        m_MiaoShuLabel = transform.Find("DownItem/IconLabel").GetComponent<UILabel>();
        m_DownCanOpen = transform.Find("DownItem/CanOpen").gameObject;
        m_DownOpened = transform.Find("DownItem/Opened").gameObject;
        m_DownNoOpen = transform.Find("DownItem/NoOpen").gameObject;

        m_Tag = transform.Find("ShenWangLiLian").gameObject;
        m_EquipCtrl = CheckAndAddComp<UIItemCtrl>(transform.Find("ShenWangLiLian/Item").gameObject);

        ShenWangLiLianTag script = CheckAndAddComp<ShenWangLiLianTag>(m_Tag);
    }

    public override void OnEnable()
    {
        InitPanel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangLiLian, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangLiLian, InitPanel);
    }

    public void OnShow()
    {
        if (IsInited)
        {
            InitPanel();
        }
    }

    /// <summary>
    /// Exactly one of Opened, NoOpen and CanOpen ends up visible. Artifact 205 being activated
    /// wins; otherwise the state depends on nMark against ALLTypeNum. For example, 2 of 5 shows
    /// NoOpen with "[2/5]", while 5 of 5 shows CanOpen. This relies on InitPanel having just
    /// counted both values.
    /// </summary>
    void InitDownInfo()
    {
        m_DownLabel_1.text = StrDictionary.GetClientDictionaryString(38050);
        m_DownLabel_2.text = "[ffb966FF]"+StrDictionary.GetClientDictionaryString(38051);
        m_DownOpened.SetActive(false);
        m_DownNoOpen.SetActive(false);
        m_DownCanOpen.SetActive(false);
        if (GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(205))
        {
            m_DownOpened.SetActive(true);
            m_DownLabel_3.text = "[FFB96F][" + nMark+"/"+ ALLTypeNum.ToString()+"]";
        }
        else if(nMark < ALLTypeNum)
        {
            m_DownNoOpen.SetActive(true);
            m_DownLabel_3.text = "[FF0A0A][" + nMark + "/" + ALLTypeNum.ToString() + "]";
        }
        else
        {
            m_DownCanOpen.SetActive(true);
            m_DownLabel_3.text = "[FFB96F][" + nMark + "/" + ALLTypeNum.ToString() + "]";
        }
        m_MiaoShuLabel.text = StrDictionary.GetClientDictionaryString(38052);
    }

    bool GetShouHuStage()
    {

        CItem kEquipItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)GameItemList.chenghao);
        if (kEquipItem != null)
        {
            if (kEquipItem.ActiveTime - ServerTimeHelper.CurServerTime >= 7200000L)
            {
                return true;
            }
        }
        List<CItem> nList = GameManager.gameManager.PlayerDataPool.BackPack.GetEquipedListByComponent((int)GameItemList.chenghao);
        bool bFlag = false;
        for(int i = 0; i < nList.Count;i++)
        {
            if(nList[i] != null)
            {
                if (nList[i].ActiveTime - ServerTimeHelper.CurServerTime >= 7200000L)
                {
                    bFlag = true;
                    break;
                }
            }
        }
        MyListPool<CItem>.Recycle(nList);
        return bFlag;
    }

    public void OnClickBtn(GameObject vObj)
    {
        CG_OpenShenWangShiLian kMsg = new CG_OpenShenWangShiLian();
        kMsg.SendType = 2;
        NetworkSystem.Instance.SendMessage(kMsg);
    }


    /// <summary>
    /// Both counters are reset first so that repeated refreshes do not accumulate.
    /// </summary>
    public void InitPanel()
    {
        ALLTypeNum = 0;
        nMark = 0;
        List<Tab_ShenWangLiLian> lstData = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        // Existing rows are hidden before the passes; only rows fetched by GetChild and activated
        // below stay visible.
        NGUITools.HideChildren(m_Grid,itemRoot01);
        // First pass: counts every entry, counts the claimed ones and places only stage 2 rows.
        // With IDs 1 to 5, bits 2 and 4 set and goals 1 and 3 met, the grid order becomes 1, 3,
        // then 5, then 2, 4, with nMark = 2 and ALLTypeNum = 5.
        for (int i = 0;i< lstData.Count;i++)
        {
            Tab_ShenWangLiLian kData = lstData[i];
            if (kData == null)
                continue;
            ALLTypeNum++;
            int nStage = 0;
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_ShenWangLiLian),kData.ID))
            {//已经领取
                nMark++;
                nStage = 1;
            }
            else
            {
                nStage = ArtifactData.CheckArtifactConditionOK(kData.GoalType, kData.GoalNum) == true? 2:3;
            }

            if(nStage == 2)
            {
                GameObject kObj = NGUITools.GetChild(m_Grid.gameObject,itemRoot01,m_Tag);
                kObj.SetActive(true);
                ShenWangLiLianTag script = CheckAndAddComp<ShenWangLiLianTag>(kObj);
                script.InitTag(nStage, kData.ID);
            }
        }

        lstData = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        // Second pass recomputes each stage the same way and places only stage 3 rows, after all
        // stage 2 rows.
        for (int i = 0; i < lstData.Count; i++)
        {
            Tab_ShenWangLiLian kData = lstData[i];
            if (kData == null)
                continue;
            int nStage = 0;
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_ShenWangLiLian), kData.ID))
            {//已经领取

                nStage = 1;
            }
            else
            {
                nStage = ArtifactData.CheckArtifactConditionOK(kData.GoalType, kData.GoalNum) == true ? 2 : 3;
            }

            if (nStage == 3)
            {
                GameObject kObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
                kObj.SetActive(true);
                ShenWangLiLianTag script = CheckAndAddComp<ShenWangLiLianTag>(kObj);
                script.InitTag(nStage, kData.ID);
            }
        }

        lstData = DataInstance<Tab_ShenWangLiLian>.Instance.ListData;
        // Third pass places claimed rows last; the ArtifactData check is not needed here.
        for (int i = 0; i < lstData.Count; i++)
        {
            Tab_ShenWangLiLian kData = lstData[i];
            if (kData == null)
                continue;
            int nStage = 0;
            if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_ShenWangLiLian), kData.ID))
            {//已经领取
                nStage = 1;
                GameObject kObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Tag);
                kObj.SetActive(true);
                ShenWangLiLianTag script = CheckAndAddComp<ShenWangLiLianTag>(kObj);
                script.InitTag(nStage, kData.ID);
            }
        }

        // Resetting the scroll position and repositioning the grid after all passes keeps the new
        // row order in place.
        m_ScrollView.ResetPosition();
        m_Grid.Reposition();
        InitDownInfo();
    }
}
