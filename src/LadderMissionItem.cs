/*
 * Fills one row of the ladder mission list from an SMDLadderMissionUnit. It looks up the
 * Tab_LadderMission row for the mission type and shows the reward item with the amount for the
 * matching target tier. It also shows the progress bar and count text, and one of three buttons:
 * claimed, claimable or not yet reached. Clicking the claim button sends a CG_LadderData award
 * request that carries the row's index.
 */
using System.Collections.Generic;
using System.Text;

using Games.LogicObj;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Shark;

public class LadderMissionItem : ComponentBase
{
    private UIItemCtrl m_MssionCtrl;
    private UILabel m_MissionType;
    private UILabel m_MissionLimit;
    private UIProgressBar m_Bar;
    private UILabel m_BarLabel;

    private GameObject m_DoneBtn;
    private GameObject m_GetBtn;
    private GameObject m_NoOpenBtn;
    private GameObject m_jinDuTiaoEffect;

    private SMDLadderMissionUnit m_Data;
    private int m_Index;
    private int m_bitNum;

    /// <summary>
    /// InitItem calls this on every fill. Because onClick is assigned, not added, the claim
    /// listener is replaced rather than stacked.
    /// </summary>
    void InitInspector()
    {
        m_bitNum = Utils.GetBitNumOfItemShowTypeList((long)EHorseShowItemType.Ladder_Mission);
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjList = attrList.m_lstGameObj;
        m_MssionCtrl = CheckAndAddComp<UIItemCtrl>(gameObjList[0]);
        m_MissionType = gameObjList[1].GetComponent<UILabel>();
        m_MissionLimit = gameObjList[2].GetComponent<UILabel>();
        m_Bar = gameObjList[3].GetComponent<UIProgressBar>();
        m_BarLabel = gameObjList[4].GetComponent<UILabel>();
        m_DoneBtn = gameObjList[5];
        m_GetBtn = gameObjList[6];
        m_NoOpenBtn = gameObjList[7];
        m_jinDuTiaoEffect = gameObjList[8];

        UIEventListener.Get(m_GetBtn).onClick = GetBtnOnClick;


    }

    public void InitItem(SMDLadderMissionUnit vData, int nIdx)
    {
        InitInspector();
        m_Data = vData;
        m_Index = nIdx;
        // Table IDs are MissionType + 1, so type 0 maps to row 1. When the row is missing, nothing
        // is shown or hidden.
        Tab_LadderMission tblLadder = DataInstance<Tab_LadderMission>.Instance.GetDataById(m_Data.MissionType + 1);
        if (tblLadder != null)
        {
            int index = 0;
            // Finds MissionTarget's position in TargetList. If several entries match, the last one
            // wins; if none matches, 0 is used. The position selects the HonorList amount and a
            // caption for positions 0-2, and other positions leave the caption unchanged.
            for (int i = 0; i < tblLadder.TargetList.Count; i++)
            {
                if (tblLadder.TargetList[i] == m_Data.MissionTarget)
                {
                    index = i;
                }
            }
            CItem item = new CItem();
            item.ItemId = tblLadder.ShowId;
            item.ItemCount = tblLadder.HonorList[index];
            m_MssionCtrl.ChangeItem(item, m_bitNum);

            switch (index)
            {
                case 0:
                    m_MissionType.text = StrDictionary.GetClientDictionaryString("#{1662283}");
                    break;
                case 1:
                    m_MissionType.text = StrDictionary.GetClientDictionaryString("#{1662284}");
                    break;
                case 2:
                    m_MissionType.text = StrDictionary.GetClientDictionaryString("#{1662285}");
                    break;
            }

            m_MissionLimit.text = StrDictionary.GetClientDictionaryString(tblLadder.IdStrDic, m_Data.MissionTarget);

            // For example, progress 3 of 5 gives 0.6. An unclaimed mission shows the claim button
            // only when this reaches 1 or more.
            float f = (float)m_Data.CurProgress / (float)m_Data.MissionTarget;
            m_Bar.value = f;
            StringBuilder vStrBuilder = MyStrBuilder.Get();
            vStrBuilder.Append(m_Data.CurProgress);
            vStrBuilder.Append("/");
            vStrBuilder.Append(m_Data.MissionTarget);
            string str = vStrBuilder.ToString();
            MyStrBuilder.Recycle(vStrBuilder);

            m_BarLabel.text = str;

            m_jinDuTiaoEffect.SetActive(m_Bar.value > 0);

            m_DoneBtn.SetActive(false);
            m_GetBtn.SetActive(false);
            m_NoOpenBtn.SetActive(false);

            if (m_Data.IsAward == true)
            {
                m_DoneBtn.SetActive(true);
            }
            else
            {
                if (f >= 1f)
                {
                    m_GetBtn.SetActive(true);
                }
                else
                {
                    m_NoOpenBtn.SetActive(true);
                }
            }
        }
    }

    public void GetBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (Utils.IsInOtherWorld(true))
        {
            return;
        }

        // A row that is already claimed sends nothing. m_Index is sent as MissionId to identify
        // the mission.
        if (m_Data.IsAward == false)
        {
            CG_LadderData vMsg = new CG_LadderData();
            vMsg.LadderType = (int)EMissionType.MissionAward;
            vMsg.MissionId = m_Index;
            NetworkSystem.Instance.SendMessage(vMsg);
        }
    }
}
