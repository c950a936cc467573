/*
 * Shows the attribute bonuses of a change-job row. Awake binds a container for the next stage, a
 * container for the final stage, and an object shown once the last stage is passed. Init decides
 * between the next-stage view and the finished view from the player's progress, then always fills
 * the final-stage container from the row's FinalPhase.
 */
using Shark;
using System;
using UnityEngine;
using UnityEngine.UI;


  public class ChangeJobReward3 : ChangeJobReward
  {
    public GameObject m_NextAttrsContainer;
    public GameObject m_FinalAttrsContainer;
    public GameObject m_FinalObj;


    public override void Awake()
    {
      base.Awake();
      InitInspector();
    }

    void InitInspector()
    {
      AttributeList attrList = GetAttrList();

      m_NextAttrsContainer = attrList.m_lstGameObj[0];
      m_FinalAttrsContainer = attrList.m_lstGameObj[1];
      m_FinalObj = attrList.m_lstGameObj[2];
    }

    /// <summary>
    /// Child i of each container displays attribute i of the phase. Rows beyond the child count, or
    /// beyond the shorter of the two lists, are skipped.
    /// </summary>
    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
      base.Init(vChangeJobBase);

      int currProccessingStage = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage;
      int currChangeJob = Singleton<ObjManager>.Instance.m_MainPlayer.BaseAttr.ChangeJobLevel;
      Tab_ChangeJobPhase changeJobPhase;

      // Switches to the finished view when the processing stage is past FinalPhase or the main
      // player's ChangeJobLevel is 3 or more.
      if (currProccessingStage > vChangeJobBase.FinalPhase || currChangeJob >= 3)
      {
        m_NextAttrsContainer.gameObject.SetActive(false);
        m_FinalObj.gameObject.SetActive(true);
      }
      else
      {
        m_NextAttrsContainer.gameObject.SetActive(true);
        m_FinalObj.gameObject.SetActive(false);

        // Phase IDs are treated as consecutive. With a processing stage of 5, phase 5 supplies the
        // new values and phase 4 the previous ones.
        int currPhase = currProccessingStage;
        int lastPhase = currProccessingStage - 1;

        Tab_ChangeJobPhase currPhaseData = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(currPhase);
        Tab_ChangeJobPhase lastPhaseData = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(lastPhase);
        if (currPhaseData != null)
        {
          Transform currContainerTr = m_NextAttrsContainer.transform;
          for (int i = 0; i < currPhaseData.AttrIDList.Count; i++)
          {
            if (i < currPhaseData.AttrValueList.Count)
            {
              int attrId = currPhaseData.AttrIDList[i];
              int attrValue = currPhaseData.AttrValueList[i];
              int lastValue = 0;

              // The previous value defaults to 0 when there is no previous phase, when its list is
              // shorter, or when its entry is -1.
              if (lastPhaseData != null && i < lastPhaseData.AttrValueList.Count)
              {
                if (lastPhaseData.AttrValueList[i] != -1)
                {
                  lastValue = lastPhaseData.AttrValueList[i];
                }
              }

              if (i < currContainerTr.childCount)
              {
                GameObject attrItemGo = currContainerTr.GetChild(i).gameObject;
                if (attrItemGo)
                {
                  ChangeJobAttrItem attrItem = CheckAndAddComp<ChangeJobAttrItem>(attrItemGo);
                  if (attrItem != null)
                  {
                    // Passes the previous and new values as strings. With a previous value of 0
                    // and a new value of 120, for example, the item gets "0" and "120".
                    attrItem.Init(attrId, Convert.ToString(lastValue), Convert.ToString(attrValue));
                  }
                }
              }
            }
          }
        }
      }
      // Runs in both branches, so the final container is filled even while it is hidden by nothing
      // here.
      changeJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(vChangeJobBase.FinalPhase);
      if (changeJobPhase != null)
      {
        Transform finalContainerTr = m_FinalAttrsContainer.transform;
        for (int i = 0; i < changeJobPhase.AttrIDList.Count; i++)
        {
          if (i < changeJobPhase.AttrValueList.Count)
          {
            int attrId = changeJobPhase.AttrIDList[i];
            int attrValue = changeJobPhase.AttrValueList[i];
            if (i < finalContainerTr.childCount)
            {
              GameObject attrItemGo = finalContainerTr.GetChild(i).gameObject;
              if (attrItemGo)
              {
                ChangeJobAttrItem attrItem = CheckAndAddComp<ChangeJobAttrItem>(attrItemGo);
                if (attrItem != null)
                {
                  // The final view has a single value, so the second value passed is null.
                  attrItem.Init(attrId,Convert.ToString(attrValue),null);
                }
              }
            }
          }
        }
      }
    }
  }
