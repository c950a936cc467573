/*
 * Main trait page. Awake maps the AttributeList slots to widgets, wires three buttons, and then
 * calls OnEnable. OnEnable redraws the equipped trait slots, the attribute list, the full
 * passive-skill list, the selected model rendered into a texture, two red points and the point
 * count, and then subscribes to four events. The component-update event redraws the slots,
 * attributes, skills and the decompose red point, while the other events each refresh one widget.
 * OnDisable hides the model and unsubscribes, and OnDestroy does the same and also passes true to
 * HideFakeObj.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class TeZhiUILogiccs : ComponentBase
{
	private Games.FakeObject.FakeObject FakeObj = new Games.FakeObject.FakeObject();

    #region GameObject
    private UISprite m_XingHunName;
	private UITexture m_FakeTexture;

    private GameObject m_TeZhiRoot;
    private GameObject m_AttrRoot;
    private Transform m_AttrRootTr;
    private GameObject m_SkillRoot;
    private GameObject m_FenJieRedPoint;
    private GameObject m_BagRedPoint;
    private GameObject m_NoEquip;
    private UIScrollView m_ScrollView;

    private UILabel m_NoEquipLab;
    private UILabel m_CostLab;

    #endregion

    public override void Awake()
    {
        // The game-object indices 0 to 6 map to the trait root, attribute root, skill root,
        // decompose red point, bag red point, no-equipment label and scroll view, so the prefab's
        // list order must match this code.
        AttributeList attriList = transform.GetComponent<AttributeList>();
        List<GameObject> gameObjList = attriList.m_lstGameObj;
        m_TeZhiRoot = gameObjList[0];
        m_AttrRoot = gameObjList[1];
        m_AttrRootTr = m_AttrRoot.transform;
        m_SkillRoot = gameObjList[2];
        m_FenJieRedPoint = gameObjList[3];
        m_BagRedPoint = gameObjList[4];
        m_NoEquip = gameObjList[5];
        m_ScrollView = gameObjList[6].GetComponent<UIScrollView>();

        m_XingHunName = attriList.m_lstSprite[0];
        m_FakeTexture = attriList.m_lstTexture[0];

        m_CostLab = attriList.m_lstLabel[0];
        attriList.m_lstUIButton[0].onClick.Add(new EventDelegate(HelpBtnOnClick));
        attriList.m_lstUIButton[1].onClick.Add(new EventDelegate(BagBtnOnClick));
        attriList.m_lstUIButton[2].onClick.Add(new EventDelegate(FenJieBtnOnClick));

        // Runs the full first draw and registers the event handlers as part of Awake.
        OnEnable();
    }

    public override void OnEnable()
    {
        InitTeZhiList();
        UpdateAttr();
        UpdateSkill();

        // The model is shown first, and ShowFake then loads the currently selected model into it.
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        ShowFake();
        CheckTeZhiFenJieRedPoint();
        CheckTeZhiBagRedPoint();
        UpdateTeZhiPoint();

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeZhiComponent, UpdateTeZhiComponent);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTeZhiFenJieRedPoint, CheckTeZhiFenJieRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTeZhiBagRedPoint, CheckTeZhiBagRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTeZhiPoint, UpdateTeZhiPoint);
    }

    public override void OnDisable()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeZhiComponent, UpdateTeZhiComponent);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTeZhiFenJieRedPoint, CheckTeZhiFenJieRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTeZhiBagRedPoint, CheckTeZhiBagRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTeZhiPoint, UpdateTeZhiPoint);
    }

    public override void OnDestroy()
    {
        OnDisable();

        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    public void ShowFake()
    {
        // If the selected id has no table row, the name sprite, model and texture are left
        // unchanged.
        int nXingHunId = GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
        Tab_XingHunUnitBase StarSoulDraft = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(nXingHunId);
        if (StarSoulDraft != null)
        {
            m_XingHunName.spriteName = StarSoulDraft.StarSoulName;

            FakeObj.initFakeObject(StarSoulDraft.FakeObjId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

            // The UI texture displays what the fake-object camera renders into its target texture.
            m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<UnityEngine.Camera>().targetTexture;
        }
    }

    void UpdateTeZhiComponent()
    {
        InitTeZhiList();
        UpdateAttr();
        UpdateSkill();
        CheckTeZhiFenJieRedPoint();
    }


    /// <summary>
    /// Child i shows the item equipped in component i + 1, so components are numbered from 1 in
    /// child order.
    /// </summary>
    void InitTeZhiList()
    {
        Transform tTrans = m_TeZhiRoot.transform;
        for (int i = 0; i < tTrans.childCount; i ++)
        {
            TeZhiItem item = this.CheckAndAddComp<TeZhiItem>(tTrans.GetChild(i).gameObject, true);
            SMDTeZhiItem tZhiItem = GameManager.gameManager.PlayerDataPool.XingHunData.GetEquipedTeZhiBuComponent(i + 1);
            item.InitItem(tZhiItem, i + 1);
        }
    }

    public void CheckTeZhiFenJieRedPoint()
    {
        bool bState = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiFenJieRedPoint();
        m_FenJieRedPoint.SetActive(bState);
    }

    public void CheckTeZhiBagRedPoint()
    {
        bool bState = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiBagRedPoint();
        m_BagRedPoint.SetActive(bState);
    }

    /// <summary>
    /// With no attributes, the no-equipment label shows dictionary string 4320. Each child row
    /// shows one attribute, extra rows are hidden, and attributes beyond the row count are not
    /// shown.
    /// </summary>
    void UpdateAttr()
    {
        List<XingHunData.TeZhiAttr> attrList = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiAllAttr();
        if (attrList.Count > 0)
        {
            m_NoEquip.SetActive(false);
        }
        else
        {
            m_NoEquip.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(4320);
            m_NoEquip.SetActive(true);
        }
        for (int i = 0; i < m_AttrRootTr.childCount; i ++)
        {
            Transform attrPanel = m_AttrRootTr.GetChild(i);
            UILabel attrName = attrPanel.GetComponent<UILabel>();
            // Each row is a name label that has a child called "AttrValue" holding the value
            // label.
            UILabel attrValue = attrName.transform.Find("AttrValue").GetComponent<UILabel>();
            if (i < attrList.Count)
            {
                XingHunData.TeZhiAttr attr = attrList[i];
                attrPanel.gameObject.SetActive(true);
                attrName.text = UITool.GetFormatAttrName(attr.AttrId) + ":";

                attrValue.text = UIManager.GetAttrValueTxt(attr.AttrValue, (EPropertyType)attr.AttrId);
            }
            else
            {
                attrPanel.gameObject.SetActive(false);
            }
        }
        

        
    }

    void UpdateTeZhiPoint()
    {
        m_CostLab.text = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint.ToString();
    }

    /// <summary>
    /// Lists every passive skill, locked or not; each TeZhiSkillItem shows its own lock. The rows
    /// are copied into a new list before sorting, so the shared table list keeps its order.
    /// </summary>
    public void UpdateSkill()
    {
        List<Shark.Tab_XingHunTeZhiPassiveSkill> skillDataList = new List<Tab_XingHunTeZhiPassiveSkill>();
        List<Shark.Tab_XingHunTeZhiPassiveSkill> allSkillDataList = DataInstance<Tab_XingHunTeZhiPassiveSkill>.Instance.ListData;
        for (int i = 0; i < allSkillDataList.Count; i++)
        {
            Tab_XingHunTeZhiPassiveSkill data = allSkillDataList[i];
            skillDataList.Add(data);
        }
        skillDataList.Sort((left, right) => { return left.UnLockLevel - right.UnLockLevel; });
        // Scrolling is enabled only when there are more than 8 skills.
        if (skillDataList.Count > 8)
        {
            m_ScrollView.enabled = true;
        }
        else
        {
            m_ScrollView.enabled = false;
        }
        Transform tTrans = m_SkillRoot.transform;
        for (int i = 0; i < tTrans.childCount; i++)
        {
            Transform child = tTrans.GetChild(i);
            if (i < skillDataList.Count)
            {
                child.gameObject.SetActive(true);
                TeZhiSkillItem ctrl = this.CheckAndAddComp<TeZhiSkillItem>(child.gameObject, true);
                ctrl.InitItem(skillDataList[i]);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        
    }

    public void BagBtnOnClick()
    {
        // Plays a sound chosen by numeric id before opening the bag window.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TeZhiBagUI);
    }

    public void FenJieBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TeZhiFenJieUI);
    }

    public void HelpBtnOnClick()
    {
        // The help title and body are both read from the client dictionary by id.
        string title = StrDictionary.GetClientDictionaryString(1662489);
        string content = StrDictionary.GetClientDictionaryString(1662490);
        HelpTipsUI.OpenWaitBox(content, title);
    }
}
