/*
 * Dialog listing the stages of one change job. Each stage is one child item, and the dialog shows
 * the selected stage's name, description and item. Init builds the stage items from the row's
 * PhaseList and selects the player's processing stage. Clicking an item changes m_SelectStageId,
 * and InitSelect redraws both the highlights and the detail area.
 */
using Games.Item;
using Shark;
using UnityEngine;
using UnityEngine.UI;


  public class ChangeJobStageDialog : ComponentBase
  {
    GameObject m_StageContainer;
    Transform m_StageContainerTr;
    UILabel m_StageDesc;
    UILabel m_StageNameLabel;
    UIItemCtrl m_StageItem;
    UILabel m_ItemNameLabel;


    /// <summary>
    /// Phase ID of the highlighted stage. It starts at the processing stage and changes on click.
    /// </summary>
    int m_SelectStageId;
    int m_BitNum;

    /// <summary>
    /// Binding is positional: gameObj 0 is the stage container, gameObj 1 the item slot, and labels
    /// 0 to 2 are the description, stage name and item name.
    /// </summary>
    public override void Awake()
    {
      AttributeList attrList = GetAttrList();

      
      m_StageContainer = attrList.m_lstGameObj[0];
      m_StageContainerTr = m_StageContainer.transform;
      m_StageDesc = attrList.m_lstLabel[0];
      m_StageNameLabel = attrList.m_lstLabel[1];
      m_StageItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
      m_ItemNameLabel = attrList.m_lstLabel[2];

      m_BitNum = Utils.GetBitNumOfItemShowTypeList(7201);
    }

    /// <summary>
    /// Calls Awake again so the widgets are bound before use.
    /// </summary>
    public void Init(int nChangeJobId)
    {
      Awake();
      int currChangeJobId = nChangeJobId;
      m_SelectStageId = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage;

      Tab_ChangeJobBase changeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(currChangeJobId);
      Tab_ChangeJobPhase currStageData = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectStageId);

      // Stops before touching any child if the row or the processing stage's phase is missing,
      // leaving the list as it was.
      if (changeJobBase == null)
      {
        return;
      }
      if(currStageData == null)
      {
        return;
      }

      // Child i shows PhaseList[i]. Children past the list, -1 entries and unknown phases are
      // hidden.
      for (int i = 0; i < m_StageContainerTr.childCount; i++)
      {
        Transform currStageTr = m_StageContainerTr.GetChild(i);
        // A missing child ends the loop, so later children are not updated.
        if (!currStageTr)
        {
          break;
        }

        if(i < changeJobBase.PhaseList.Count && changeJobBase.PhaseList[i] != -1)
        {
          int currStageId = changeJobBase.PhaseList[i];
          Tab_ChangeJobPhase stageData = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(currStageId);
          if (stageData != null)
          {
            currStageTr.gameObject.SetActive(true);
            ChangeJobStageItem stageItem = CheckAndAddComp<ChangeJobStageItem>(currStageTr.gameObject);
            if (stageItem != null)
            {
              stageItem.Init(i, stageData);
              // Replaces any earlier click handler on the child.
              UIEventListener.Get(currStageTr.gameObject).onClick = OnStageClick;
            }
          }
          else
          {
            currStageTr.gameObject.SetActive(false);
          }
        }
        else
        {
          currStageTr.gameObject.SetActive(false);
        }
      }
      InitSelect();
    }

    /// <summary>
    /// Highlights the item whose StageId matches m_SelectStageId, then shows that phase's details.
    /// </summary>
    void InitSelect()
    {
      for(int i = 0; i < m_StageContainerTr.childCount; i++)
      {
        Transform tr = m_StageContainerTr.GetChild(i);
        if (tr)
        {
          ChangeJobStageItem stageItem = CheckAndAddComp<ChangeJobStageItem>(tr.gameObject);

          if(stageItem != null)
          {
            // CheckAndAddComp also runs on hidden children, so they keep any StageId set before.
            stageItem.SetSelect(stageItem.StageId == m_SelectStageId);
          }
        }
      }

      Tab_ChangeJobPhase currStageData = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectStageId);
      if (currStageData != null)
      {
        m_StageNameLabel.text = currStageData.Name;

        string language = string.Format("#{{{0}}}", currStageData.DictID);
        // DictID is stored as text and parsed as an int, so a non-numeric value throws here.
        string description = StrDictionary.GetClientDictionaryString_WithNameSex(int.Parse(currStageData.DictID));
        m_StageDesc.text = description;

        // If the phase's ItemID has no common item, the item name and slot are hidden.
        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(currStageData.ItemID);
        if (commonItem != null)
        {
          m_ItemNameLabel.gameObject.SetActive(true);
          m_StageItem.gameObject.SetActive(true);

          m_ItemNameLabel.text = commonItem.Name;
          CItem currItem = new CItem();
          currItem.ItemId = currStageData.ItemID;
          m_StageItem.ChangeItem(currItem, m_BitNum);
          m_StageItem.SetBtnOnClickNoneBtn();
        }
        else
        {
          m_ItemNameLabel.gameObject.SetActive(false);
          m_StageItem.gameObject.SetActive(false);
        }
      }


    }

    /// <summary>
    /// Re-runs InitSelect with the clicked item's StageId, so only the highlight and details
    /// change.
    /// </summary>
    public void OnStageClick(GameObject go)
    {
      GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
      ChangeJobStageItem currItem = CheckAndAddComp<ChangeJobStageItem>(go);
      if (currItem != null)
      {
        m_SelectStageId = currItem.StageId;
        InitSelect();
      }
    }
  }
