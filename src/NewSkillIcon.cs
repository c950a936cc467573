/*
 * Fills the new-skill popup for a passive skill ID and starts the 3D demonstration behind it. Init
 * reads the passive skill row and finds the matching demonstration row. It then fills the icon,
 * name, description and skill list grid, hands the row to NewSkillManager and asks it to load the
 * model scene. When that load finishes, LoadFinish loads the character model and effect using the
 * IDs saved by Init. Closing through the button or destroying the component tears the scene down.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class NewSkillIcon :ComponentBase
{
    UITexture m_Model;
    UISprite m_LeftSkillIcon;
    UILabel m_LeftSkillName;
    UILabel m_RightDesLabel;
    UIGrid m_Grid;
    UnityEngine.GameObject m_Item;
    UIButton m_CloseBtn;
    GameObject m_NoSkillTip;

    /// <summary>
    /// Init fills these from the demonstration row and LoadFinish reads them; both stay -1 until
    /// then.
    /// </summary>
    private int m_EffectId = -1;
    private int m_CharId = -1;
    
    private UnityEngine.GameObject itemRoot01;
    private Games.FakeObject.FakeObject m_FakeObj;

    public override void Awake()
    {
        InitAttr();
    }

    public override void OnDestroy()
    {
        GameManager.gameManager.NewSkillManager.DestroySceneObj();

        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }



    void InitAttr()
    {
        // Entries 0 to 7 of the attribute list are bound by position, and the close handler is
        // attached here once per Awake.
        AttributeList atttr = GetAttrList();
        m_Model = atttr.m_lstGameObj[0].GetComponent<UITexture>();
        m_LeftSkillIcon = atttr.m_lstGameObj[1].GetComponent<UISprite>();
        m_LeftSkillName = atttr.m_lstGameObj[2].GetComponent<UILabel>();
        m_RightDesLabel = atttr.m_lstGameObj[3].GetComponent<UILabel>();
        m_Grid = atttr.m_lstGameObj[4].GetComponent<UIGrid>();
        m_Item = atttr.m_lstGameObj[5];
        m_CloseBtn = atttr.m_lstGameObj[6].GetComponent<UIButton>();
        m_NoSkillTip = atttr.m_lstGameObj[7];
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
    }


    private void LoadFinish()
    {
        GameManager.gameManager.NewSkillManager.LoadCharModel(m_CharId, m_EffectId);
    }

    public void Init(int id)
    {
        List<string> skillList = new List<string>();
        Tab_PassiveSkillBase vPassTab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(id);

        if (vPassTab == null)
        {
            LogModule.ErrorLog(string.Format("NewSkillIcon vPassTab Is Null.  {0},该技能ID在SkillDemonstration表中未配置", id));
            return;
        }

        Tab_SkillDemonstration tab = null;
        List<Tab_SkillDemonstration> temp = DataInstance<Tab_SkillDemonstration>.Instance.ListData;

        // Takes the first row whose first PassiveSkillList entry equals the skill ID; other
        // positions in that list are not checked.
        for (int i = 0; i < temp.Count; ++i)
        {
            if (vPassTab.ID == temp[i].PassiveSkillList[0])
            {
                tab = temp[i];
                break;
            }
        }

        UIManager.SetSkillIcon(m_LeftSkillIcon, vPassTab.Icon, 0);
        m_LeftSkillName.text = vPassTab.Name;
        if (null != tab)
        {
            // The row is stored on the manager before LoadModelScene is called further down.
            GameManager.gameManager.NewSkillManager.SkillTab = tab;
            m_CharId = tab.CharModelId;
            m_EffectId = tab.EffectId;
            m_RightDesLabel.text = StrDictionary.GetClientDictionaryString(vPassTab.SkillDescId);
        }
        else 
        {
            LogModule.ErrorLog(string.Format("NewSkillIcon vTab Is Null.  {0},该技能ID在SkillDemonstration表中未配置", vPassTab.ID));
            // Without a demonstration row the popup closes and no scene is loaded.
            UIManager.CloseUI(UIInfo.NewSkillShow);
            return;
        }
        //---清空item---
        NGUITools.HideChildren(m_Grid, itemRoot01);
        if (null == itemRoot01)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        //---填充item---
        for (int i = 0; i < tab.SkillList.Count; ++i)
        {
            // Null and -1 entries are skipped: they get no grid item and are not counted. For
            // example, a list holding only -1 leaves the grid hidden and shows m_NoSkillTip.
            if (null == tab.SkillList[i] || tab.SkillList[i] == "-1")
            {
                continue;
            }
            skillList.Add(tab.SkillList[i]);
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);

            Transform label = obj.transform.Find("Label");
            if (label != null)
            {
                UILabel name = label.GetComponent<UILabel>();
                if (name != null)
                {
                    name.text = tab.SkillList[i];
                }
            }
        }
        m_Grid.gameObject.SetActive(skillList.Count != 0);
        m_NoSkillTip.gameObject.SetActive(skillList.Count == 0);

        // LoadFinish is handed to the scene load, so the character model is requested only from
        // that load's completion.
        GameManager.gameManager.NewSkillManager.LoadModelScene(LoadFinish);
        
    }
    void CloseBtnOnClick()
    {
        // Closes the UI, then asks the manager to destroy the demonstration scene.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(UIInfo.NewSkillShow);
        GameManager.gameManager.NewSkillManager.DestroyScene();
    }
}
