/*
 * Dialog offering to skip a change job for money. Init records the row's ID, shows the cost text
 * and lists the final phase's attributes in the container's children. The skip button sends a skip
 * request for the player's current processing level and hides the dialog.
 */
using Shark;
using System;
using UnityEngine;
using UnityEngine.UI;


public class ChangeJobSkipDialog : ComponentBase
  {
  public int ChangeJobId { get; set; }
    public UILabel m_Text;
    public GameObject m_AttrConatiner;
    public override void Awake()
    {
      base.Awake();
      InitInspector();
    }

    void InitInspector()
    {
      AttributeList attrList = GetAttrList();

      m_AttrConatiner = attrList.m_lstGameObj[0];
      m_Text = attrList.m_lstLabel[0];
    }

    /// <summary>
    /// Nothing is listed if FinalPhase has no phase entry, and the children keep their previous
    /// state.
    /// </summary>
    public void Init(Tab_ChangeJobBase vChangeJobBase)
    {
    ChangeJobId = vChangeJobBase.ID;
      m_Text.text = StrDictionary.GetClientDictionaryString_WithNameSex(19009, new object[] { vChangeJobBase.SkipMoney });

      Tab_ChangeJobPhase jobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(vChangeJobBase.FinalPhase);
      if (jobPhase != null)
      {
        Transform containerTr = m_AttrConatiner.transform;
        // Loops over the children rather than the data, so surplus children are hidden.
        for (int i = 0; i < containerTr.childCount; i++)
        {
          Transform Tr = containerTr.GetChild(i);
          if (Tr)
          {
            // A child is hidden when its index is past the ID list or the ID is -1.
            if(i < jobPhase.AttrIDList.Count && jobPhase.AttrIDList[i] != -1)
            {
              if(i < jobPhase.AttrValueList.Count)
              {
                int attrId = jobPhase.AttrIDList[i];
                int attrValue = jobPhase.AttrValueList[i];
                ChangeJobAttrItem attrItem = CheckAndAddComp<ChangeJobAttrItem>(Tr.gameObject);
                attrItem.Init(attrId,Convert.ToString(attrValue), null);
              }
              // Shown even if the value list is shorter. In that case the child keeps its earlier
              // contents.
              Tr.gameObject.SetActive(true);
            }
            else
            {
              Tr.gameObject.SetActive(false);
            }

          }
        }
      }
    }
    public void OnCloseClick()
    {
      gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the dialog right after sending, without waiting for a reply.
    /// </summary>
    public void OnSkipClick()
    {
      CG_SkipChangeJob_Ask ask = new CG_SkipChangeJob_Ask();
      ask.ChangeJobLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
  
      NetworkSystem.Instance.SendMessage(ask);
      gameObject.SetActive(false);
    }
  }
