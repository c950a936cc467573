/*
 * One stage entry in the change-job stage list, with separate selected and unselected looks. Awake
 * binds twelve objects and three labels by position. Init shows the index-specific badge, the
 * name, and the selection and current-stage marks. SetSelect flips between the two looks, and the
 * dialog calls it when the selection changes.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ChangeJobStageItem : ComponentBase
  {
    public UILabel m_IndexLabel;

    public UILabel m_SelectNameLabel;
    public GameObject m_Select1;
    public GameObject m_Select2;
    public GameObject m_Select3;
    public GameObject m_Select4;
    public GameObject m_SelectCurrentObj;

    public UILabel m_UnSelectNameLabel;
    public GameObject m_Unselect1;
    public GameObject m_Unselect2;
    public GameObject m_Unselect3;
    public GameObject m_Unselect4;
    public GameObject m_UnselectCurrentObj;

    public GameObject m_SelectObj;
    public GameObject m_UnSelectObj;

    /// <summary>
    /// Phase ID this item shows. Init sets it, and the dialog compares it to decide selection and
    /// clicks.
    /// </summary>
    public int StageId { get; set; }

    public override void Awake()
    {
      base.Awake();
      InitInspector();
    }

    /// <summary>
    /// gameObj 0 to 3 are the selected badges and 4 the selected current mark. 5 to 8 and 9 are the
    /// unselected counterparts, and 10 and 11 are the selected and unselected roots. Labels 0 to 2
    /// are the index, the selected name and the unselected name.
    /// </summary>
    void InitInspector()
    {
      AttributeList attrList = GetAttrList();
      List<GameObject> objList = attrList.m_lstGameObj;

      m_Select1 = objList[0];
      m_Select2 = objList[1];
      m_Select3 = objList[2];
      m_Select4 = objList[3];
      m_SelectCurrentObj = objList[4];
      m_Unselect1 = objList[5];
      m_Unselect2 = objList[6];
      m_Unselect3 = objList[7];
      m_Unselect4 = objList[8];
      m_UnselectCurrentObj = objList[9];
      m_SelectObj = objList[10];
      m_UnSelectObj = objList[11];


      List<UILabel> lblList = attrList.m_lstLabel;
      m_IndexLabel = lblList[0];
      m_SelectNameLabel = lblList[1];
      m_UnSelectNameLabel = lblList[2];
    }

    /// <summary>
    /// With a null phase nothing changes, and StageId keeps its old value.
    /// </summary>
    public void Init(int nIndex,Tab_ChangeJobPhase vChangeJobPhase)
    {

      if (vChangeJobPhase != null)
      {
        StageId = vChangeJobPhase.ID;

        // Indexes 0 to 3 each turn on one badge in both looks. Higher indexes turn off all badges.
        m_Select1.SetActive(nIndex == 0);
        m_Unselect1.SetActive(nIndex == 0);
        m_Select2.SetActive(nIndex == 1);
        m_Unselect2.SetActive(nIndex == 1);
        m_Select3.SetActive(nIndex == 2);
        m_Unselect3.SetActive(nIndex == 2);
        m_Select4.SetActive(nIndex == 3);
        m_Unselect4.SetActive(nIndex == 3);


        // The number label is shown only from index 4. For example, nIndex 5 shows "6".
        m_IndexLabel.text = Convert.ToString(nIndex + 1);
        m_IndexLabel.gameObject.SetActive(nIndex > 3);

        m_SelectNameLabel.text = vChangeJobPhase.Name;
        m_UnSelectNameLabel.text = vChangeJobPhase.Name;

        // Starts selected when the phase is the player's processing stage.
        SetSelect(vChangeJobPhase.ID == GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage);

        // The current-stage mark follows the processing stage, not the selection, so it stays put
        // when the user clicks another stage.
        m_SelectCurrentObj.SetActive(StageId == GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage);
        m_UnselectCurrentObj.SetActive(StageId == GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage);
      }
    }

    /// <summary>
    /// Exactly one of the two roots is active at a time.
    /// </summary>
    public void SetSelect(bool bSelect)
    {
      m_SelectObj.SetActive(bSelect);
      m_UnSelectObj.SetActive(!bSelect);
    }
  }
