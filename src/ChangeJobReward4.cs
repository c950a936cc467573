/*
 * Shows a reward that grants an item and a passive skill. Awake computes the item's display flags
 * and binds an item control, the icon, two labels and a button. Init fills the item slot when the
 * row has an item, then sets the description, icon and name. OnSkillClick shows the passive-skill
 * tip.
 */
using Games.Item;
using Shark;
using UnityEngine;
using UnityEngine.UI;


  public class ChangeJobReward4 : ChangeJobReward
  {
    /// <summary>
    /// Item slot widget, attached to gameObj 0 by CheckAndAddComp.
    /// </summary>
    UIItemCtrl m_ItemCtrl;
    public UILabel m_DescLabel;
    public UISprite m_NewSkill;
    public UILabel m_itemName;
    /// <summary>
    /// Display-flag value for the item slot, computed once from show-type 13300.
    /// </summary>
    int m_bitNum;
    Tab_ChangeJobBase m_ChangeJobBase;
    public override void Awake()
    {
      // Computed before base.Awake so it is already set when any later code uses it.
      m_bitNum = Utils.GetBitNumOfItemShowTypeList(13300);
      base.Awake();
      InitInspector();
    }

    void InitInspector()
    {
      AttributeList attrList = GetAttrList();

      m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);

      m_NewSkill = attrList.m_lstSprite[0];
      m_DescLabel = attrList.m_lstLabel[0];
      m_itemName = attrList.m_lstLabel[1];
      attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillClick));
    }
    /// <summary>
    /// Must follow Awake, because it uses m_ItemCtrl and the labels.
    /// </summary>
    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
      base.Init(vChangeJobBase);

      // An ItemID of -1 means no item. The slot is then left untouched, and the skill part still
      // fills.
      if (vChangeJobBase.ItemID != -1)
      {
        CItem currItem = new CItem();
        currItem.ItemId = vChangeJobBase.ItemID;

        // The slot always shows a single unit.
        currItem.ItemCount = 1;

        m_ItemCtrl.ChangeItem(currItem, m_bitNum);
        // Removes the slot's click buttons and its get-path option, so it only displays the item.
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
      }

      m_ChangeJobBase = vChangeJobBase;
      string language = string.Format("#{{{0}}}", vChangeJobBase.DictID);
      string description = StrDictionary.GetClientDictionaryString_WithNameSex(vChangeJobBase.DictID);
      m_DescLabel.text = description;

      // ParamList[0] names the passive skill. A missing entry leaves the icon as it was.
      Tab_PassiveSkillBase passiveSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vChangeJobBase.ParamList[0]);
      if (passiveSkill != null)
      {
        UIManager.SetSkillIcon(m_NewSkill, passiveSkill.Icon);
      }
      m_itemName.text = StrDictionary.GetClientDictionaryString(2040708);
    }

    /// <summary>
    /// Plays the sound first. If the passive skill is missing, the tip is not shown.
    /// </summary>
    public void OnSkillClick()
    {
      GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

      Tab_PassiveSkillBase passiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_ChangeJobBase.ParamList[0]);
      if (passiveSkillBase == null)
      {
        return;
      }
      string skillDesc = UITool.GetPassiveDesc(passiveSkillBase);
      string condition = StrDictionary.GetClientDictionaryString_WithNameSex(98105, new object[] { m_ChangeJobBase.ID % 10 });
      Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_NewSkill.transform.position);

      // Uses last-digit comparison, as the other reward panels do. A player digit lower than the
      // row's selects [FF5D6BFF]; any other case selects [b8d7ffff].
      if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < m_ChangeJobBase.ID % 10)
      {
        condition = "[FF5D6BFF]" + condition;
      }
      else
      {
        condition = "[b8d7ffff]" + condition;
      }
      TipsManager.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob, pos, passiveSkillBase.Name, passiveSkillBase.Icon, skillDesc, condition);
    }


    /// <summary>
    /// Re-fires five values from param as Event_ChangeJobSkillTip. param needs indexes 0 to 4.
    /// </summary>
    void UpdateSkillPanel(bool bSuccess, params object[] param)
    {
      string strName = param[0] as string;
      string strIcon = param[1] as string;
      string strDesc = param[2] as string;
      string condition = param[3] as string;
      Vector3 pos = param[4] is Vector3 ? (Vector3)param[4] : new Vector3();
      CEventManager.Instance.FireEvent(EEventType.Event_ChangeJobSkillTip, strName, strIcon, strDesc, condition, pos);
    }

  }
