/*
 * Shows a reward that swaps an old skill for a new one, both read from the change-job row. Awake
 * binds two sprites, two labels and two buttons from the attribute list. Init then stores the row,
 * fills the description and icons, and sets a fixed item-name label. Each button shows a tip for
 * its skill. The old-skill button uses ParamList[0] and the new-skill button uses ParamList[1];
 * both rely on the row Init stored.
 */
using Shark;
using System;
using UnityEngine;
using UnityEngine.UI;


  public class ChangeJobReward1 : ChangeJobReward
  {
    public UISprite m_OldSkill;
    public UISprite m_NewSkill;
    public UILabel m_Desc;
    public UILabel m_itemName;
    Tab_ChangeJobBase m_ChangeJobBase;

    public override void Awake()
    {
      base.Awake();
      InitInspector();
    }

    /// <summary>
    /// Binding is by list position: sprites 0 and 1 are the old and new icons, labels 0 and 1 are
    /// the description and item name, and buttons 0 and 1 open the old-skill and new-skill tips.
    /// </summary>
    void InitInspector()
    {
      AttributeList attrList = GetAttrList();

      m_OldSkill = attrList.m_lstSprite[0];
      m_NewSkill = attrList.m_lstSprite[1];
      m_Desc = attrList.m_lstLabel[0];
      m_itemName = attrList.m_lstLabel[1];
      attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBeforeSkillClick));
      attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnAfterSkillClick));
    }

    /// <summary>
    /// Must run after Awake, because it writes to the bound widgets. The row it stores is what both
    /// click handlers read later.
    /// </summary>
    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
      base.Init(vChangeJobBase);
      m_ChangeJobBase = vChangeJobBase;
      string language = string.Format("#{{{0}}}", vChangeJobBase.DictID);
      string description = StrDictionary.GetClientDictionaryString_WithNameSex(vChangeJobBase.DictID);
      m_Desc.text = description;

      // ParamList needs at least two entries: index 0 is the old skill and index 1 the new one.
      Tab_SkillEx oldSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vChangeJobBase.ParamList[0]);
      Tab_SkillEx newSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vChangeJobBase.ParamList[1]);

      // If either skill is missing, neither icon is set, so both sprites keep whatever they showed
      // before.
      if (oldSkill != null && newSkill != null)
      {
        UIManager.SetSkillIcon(m_OldSkill, oldSkill.Icon);
        UIManager.SetSkillIcon(m_NewSkill, newSkill.Icon);
      }

      m_itemName.text = StrDictionary.GetClientDictionaryString(2040707);
    }

    /// <summary>
    /// Builds the tip for the old skill, placed at the old icon's position.
    /// </summary>
    public void OnBeforeSkillClick()
    {
      GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

      Tab_SkillEx currSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_ChangeJobBase.ParamList[0]);

      if (currSkillEx == null)
      {
        return;
      }
      // TheurgyReplaceIDList must hold at least three IDs. Each ID that resolves supplies one
      // BaseValue for the description's format slots.
      Tab_SkillCalculate calValue1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(currSkillEx.TheurgyReplaceIDList[0]);
      Tab_SkillCalculate calValue2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(currSkillEx.TheurgyReplaceIDList[1]);
      Tab_SkillCalculate calValue3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(currSkillEx.TheurgyReplaceIDList[2]);
      string finalDesc1 = "";
      // The argument count follows how many lookups succeed in order. If none succeed, the raw
      // text is used. If the first two succeed and the third fails, the text is formatted with two
      // values. A later hit after an earlier miss is ignored.
      if(calValue1 == null)
      {
        finalDesc1 = currSkillEx.TheurgyDesc;
      }
      else if (calValue2 == null)
      {
        // After formatting, every occurrence of the colour code 43596b in the text becomes ffffff.
        finalDesc1 = string.Format(currSkillEx.TheurgyDesc, calValue1.BaseValue).Replace("43596b", "ffffff");
      }
      else if(calValue3 == null)
      {
        finalDesc1 = string.Format(currSkillEx.TheurgyDesc, calValue1.BaseValue, calValue2.BaseValue).Replace("43596b", "ffffff");
      }
      else
      {
        finalDesc1 = string.Format(currSkillEx.TheurgyDesc, calValue1.BaseValue, calValue2.BaseValue, calValue3.BaseValue).Replace("43596b", "ffffff");
      }

      // The old skill's condition line always gets the [b8d7ffff] colour tag, unlike the new
      // skill's line, whose colour depends on the player.
      string condition = "[b8d7ffff]" + StrDictionary.GetClientDictionaryString_WithNameSex(98104);
      // Converts the icon's world position into the local space of the first UIRoot, which is the
      // space the tip is positioned in.
      Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_OldSkill.transform.position);

      TipsManager.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob,pos,currSkillEx.Name,currSkillEx.Icon,finalDesc1, condition);
    }
    /// <summary>
    /// Same as OnBeforeSkillClick, but for the new skill, and its condition line reflects the
    /// player's progress.
    /// </summary>
    public void OnAfterSkillClick()
    {
      GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

      Tab_SkillEx currSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_ChangeJobBase.ParamList[1]);

      if (currSkillEx == null)
      {
        return;
      }
      Tab_SkillCalculate calValue1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(currSkillEx.TheurgyReplaceIDList[0]);
      Tab_SkillCalculate calValue2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(currSkillEx.TheurgyReplaceIDList[1]);
      Tab_SkillCalculate calValue3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(currSkillEx.TheurgyReplaceIDList[2]);
      string finalDesc1 = "";
      if (calValue1 == null)
      {
        finalDesc1 = currSkillEx.TheurgyDesc;
      }
      else if (calValue2 == null)
      {
        finalDesc1 = string.Format(currSkillEx.TheurgyDesc, calValue1.BaseValue).Replace("43596b", "ffffff");
      }
      else if (calValue3 == null)
      {
        finalDesc1 = string.Format(currSkillEx.TheurgyDesc, calValue1.BaseValue, calValue2.BaseValue).Replace("43596b", "ffffff");
      }
      else
      {
        finalDesc1 = string.Format(currSkillEx.TheurgyDesc, calValue1.BaseValue, calValue2.BaseValue, calValue3.BaseValue).Replace("43596b", "ffffff");
      }

      // The last decimal digit of the row ID fills the condition text. For example, ID 1023 gives
      // 3.
      string condition = StrDictionary.GetClientDictionaryString_WithNameSex(98105, new object[] { m_ChangeJobBase.ID % 10 });
      Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_NewSkill.transform.position);

      // Compares last digits only. A player ChangeJobId of 1012 (digit 2) against row ID 1023
      // (digit 3) gives 2 < 3, so the [FF5D6BFF] tag is used. Equal or higher digits get
      // [b8d7ffff].
      if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < m_ChangeJobBase.ID % 10)
      {
        condition = "[FF5D6BFF]" + condition;
      }
      else
      {
        condition = "[b8d7ffff]" + condition;
      }

      TipsManager.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob,pos,currSkillEx.Name, currSkillEx.Icon, finalDesc1, condition);
    }

    /// <summary>
    /// Unpacks name, icon, description, condition and position from param and re-fires them as
    /// Event_ChangeJobSkillTip, which ChangeJobSkillTip registers its Init for. param must hold at
    /// least five entries. A non-Vector3 fifth entry becomes the zero vector.
    /// </summary>
    void UpdateSkillPanel(bool bSuccess, params object[] param)
    {
      string strName = param[0] as string;
      string strIcon = param[1] as string;
      string strDesc = param[2] as string;
      string condition = param[3] as string;
      Vector3 pos = param[4] is Vector3 ? (Vector3)param[4] : new Vector3();
      CEventManager.Instance.FireEvent(EEventType.Event_ChangeJobSkillTip, strName, strIcon, strDesc, condition,pos);
    }

  }
