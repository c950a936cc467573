/*
 * Shows the legend text, passive skill and skill-upgrade materials for one hero. UpdateView is the
 * entry point: it stores the hero id and refreshes the story labels, skill info, material list and
 * red point, and returns at once when given the same hero again. The learn button sends a learn
 * request when the data check returns 0. While the panel is enabled,
 * Event_UpdateShenWangLegendSkillInfo redraws the skill, materials and red point. The skill button
 * loads a tip sub-panel on first use and reuses it afterwards.
 */
using System.Collections;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 神王殿-神王传说-logic
/// </summary>
public class ShenWangLegendLogic : ComponentBase
{
    private const string m_LockColor = "818181";
    private const string m_NameNormalColor = "EFE5AC";

    private UIGrid m_Grid_ConsumeList;

    private GameObject m_SkillTipObj;

    private ShenWangSkillTip m_ShenWangSkillTipLogic;

    //神王ID
    private int m_ShenWangHeroId;
    //神王数据
    private ShenWangDianData m_ShenWangDianData;
    
    //消耗物品显示数量位数
    private int m_BitNum;
    
    private GameObject m_Obj_Lock;
    private GameObject m_Obj_Max;
    private GameObject m_Panel_Opt;
    private GameObject m_Obj_GetSkillRedPoint;
    private GameObject m_Panel_ConsumeItemList;
    private GameObject m_Obj_TipRoot;

    private UILabel m_Lb_LegendTitle ;
    private UILabel m_Lb_LegendDesc ;
    private UILabel m_Lb_SkillName ;
    private UILabel m_Lb_SkillType ;
    private UILabel m_Lb_SkillDesc ;

    private UIButton m_Btn_Skill;
    private UIButton m_Btn_GetSkill;
    
    private UISprite m_Sp_SkillIcon;

    public override void Awake()
    {
        InitAttributes();
        // Runs after InitAttributes because InitData reads m_Panel_ConsumeItemList.
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        // Starting at -1 keeps the first UpdateView call for a real hero from being skipped by its
        // same-id check.
        m_ShenWangHeroId = -1;
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(17000);
        m_Grid_ConsumeList = m_Panel_ConsumeItemList.GetComponent<UIGrid>();
    }

    private void Start()
    {

    }

    public void UpdateView(int heroId)
    {
        // A repeated call for the current hero does nothing, so redrawing the same hero goes
        // through the update event instead.
        if(m_ShenWangHeroId == heroId) return;
        
        m_ShenWangHeroId = heroId;
        
        //神王传说
        SetLegendDesc();
        
        //技能信息
        UpdateSkillInfo();
        
        //更新升级材料信息
        UpdateConsume();

        //更新红点
        UpdateRedPoint();
    }

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    //神王传说
    private void SetLegendDesc()
    {
        Tab_HuanTelvarelBase tabHero = DataInstance<Tab_HuanTelvarelBase>.Instance.GetDataById(m_ShenWangHeroId);
        if(tabHero == null) return;

        UIManager.SetLabel(m_Lb_LegendTitle,tabHero.StoryTitle);
        UIManager.SetLabel(m_Lb_LegendDesc,tabHero.StoryInfo);
    }
    
    //技能信息
    private void UpdateSkillInfo()
    {
        // Skill rows are keyed by hero id times 100 plus level, and at level 0 the level-1 row is
        // shown locked. For hero 12, level 0 reads row 1201 and level 3 reads row 1203.
        int lv = m_ShenWangDianData.GetGroupHeroBaseSkillLevel(m_ShenWangHeroId);
        Tab_HuanTelvarelSkill skillAttri;
        if (lv == 0)
        {
            skillAttri = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId * 100 + 1);
        }
        else
        {
            skillAttri = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId*100 + lv);
        }
        
        // A missing skill or passive row returns before any label, lock state or icon is touched,
        // so the previous values stay on screen.
        if(skillAttri == null)return;
        
        Tab_PassiveSkillBase passiveAttri = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillAttri.PassiveSkillIdList[0]);
        if(passiveAttri == null) return;
        
        UIManager.SetLabel(m_Lb_SkillName , passiveAttri.Name);
        UIManager.SetLabel(m_Lb_SkillDesc , skillAttri.SkillDes);
        
        if (lv == 0)
        {
            UIChecker.SetActive(m_Obj_Lock,true);
            m_Lb_SkillDesc.color = Utils.GetColorByString(m_LockColor);
        }
        else
        {
            UIChecker.SetActive(m_Obj_Lock,false);
            m_Lb_SkillDesc.color = Color.white;
        }
            
        UIManager.SetSkillIcon(m_Sp_SkillIcon , passiveAttri.Icon, 0);

        // The next-level row decides the level text. If row id*100+lv+1 does not exist, the skill
        // shows LV.MAX; otherwise it shows the current level, so a locked skill displays Lv.0.
        Tab_HuanTelvarelSkill maxLvSkillAttri = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId*100 + lv + 1);
        if (maxLvSkillAttri == null)
        {
            UIManager.SetLabel(m_Lb_SkillType , "LV.MAX");
        }
        else
        {
            UIManager.SetLabel(m_Lb_SkillType , "Lv."+lv);
        }
    }
    
    //更新升级材料信息
    private void UpdateConsume()
    {
        int lv = m_ShenWangDianData.GetGroupHeroBaseSkillLevel(m_ShenWangHeroId);
        // The same next-level probe as in UpdateSkillInfo chooses between the max marker and the
        // material panel.
        Tab_HuanTelvarelSkill maxLvSkillAttri = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId*100 + lv + 1);
        if (maxLvSkillAttri == null)
        {
            UIChecker.SetActive(m_Obj_Max,true);
            UIChecker.SetActive(m_Panel_Opt,false);
        }
        else
        {
            UIChecker.SetActive(m_Obj_Max,false);
            UIChecker.SetActive(m_Panel_Opt,true);
            
            // Costs come from the current level's row, so at level 0 the row id is hero*100.
            // Without that row the method returns with the panel shown but its slots not
            // refreshed.
            Tab_HuanTelvarelSkill skillAttri = DataInstance<Tab_HuanTelvarelSkill>.Instance.GetDataById(m_ShenWangHeroId*100 + lv);
            if (skillAttri == null) return;

            // Counts the filled slots; it advances only for costs that are shown, so skipped
            // entries leave no gap in the grid.
            int itemBagChilden = 0;
            //设置材料
            for (int i = 0; i < skillAttri.CostItemIdList.Count; i++)
            {
                var costItemId = skillAttri.CostItemIdList[i];
                // Negative ids are skipped. The count list is read with the same index i, so the
                // id and count lists must line up entry for entry.
                if (costItemId < 0)
                {
                    continue;
                }
                
                UIItemCtrl itemLogic;
                // Existing children of the panel are reused in order, and a new item is added from
                // the pool only when the children run out.
                if (itemBagChilden < m_Panel_ConsumeItemList.transform.childCount)
                {
                    GameObject tempItem = m_Panel_ConsumeItemList.transform.GetChild(itemBagChilden).gameObject;
                    itemLogic = CheckAndAddComp<UIItemCtrl>(tempItem, true);
                }
                else
                {
                    GameObject itemResource = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
                    itemLogic = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig", m_Panel_ConsumeItemList, true, itemResource);
                    itemLogic.transform.localScale = Vector3.one * 0.95f;
                }
                UIChecker.SetActive(itemLogic.gameObject,true);
                CItem item = new CItem();
                item.ItemId = costItemId;
                // The owned count comes from the backpack and the required count from the skill
                // row, so the item control can show both.
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(costItemId);
                itemLogic.SetNeedCount(skillAttri.CostItemCountList[i], true, false);
                itemLogic.ChangeItem(item, m_BitNum);
                itemLogic.SetBtnOnClickNoneBtn();
                itemBagChilden++;
            }
            // Children past the last filled slot are hidden, so items left over from an earlier
            // draw do not show.
            ShenWangDianManager.HideNoUseItem(m_Panel_ConsumeItemList.transform, itemBagChilden);
            AddAndProcessCoroutine(DelayCall());
        }
    }
    /// <summary>
    /// The grid is repositioned after the frame ends, once the shown and newly added children are
    /// in place.
    /// </summary>
    IEnumerator DelayCall()
    {
        yield return new WaitForEndOfFrame();
        m_Grid_ConsumeList.Reposition();
    }

    //更新红点
    private void UpdateRedPoint()
    {
        // A result of 0 means the skill can be learned now; Btn_GetSkill_OnClick treats the same
        // value as permission to send the request.
        int res = m_ShenWangDianData.CheckShenWangHeroLegendSkillHint(m_ShenWangHeroId);
        bool bShow = res == 0;
        UIChecker.SetActive(m_Obj_GetSkillRedPoint , bShow);
    }

    /// <summary>
    /// Callback for the sub-panel load. If this component's object has been destroyed in the
    /// meantime, Unity's null comparison is true, and the loaded object is destroyed instead of
    /// attached.
    /// </summary>
    private void OnLoadSkillTipCallBack(GameObject resItem, object param1)
    {
        if (gameObject == null)
        {
            UnityEngine.Object.Destroy(resItem);
            return;
        }

        ShenWangDianManager.ResetLoadUI(resItem, m_Obj_TipRoot.transform);

        m_SkillTipObj = resItem;
        UIChecker.SetActive(m_SkillTipObj, true);
        // Caching the tip component lets later skill clicks reuse this object instead of loading
        // it again.
        m_ShenWangSkillTipLogic = CheckAndAddComp<ShenWangSkillTip>(m_SkillTipObj, true);
        m_ShenWangSkillTipLogic.UpdateView(m_ShenWangHeroId);
    }

    private void UpdateSkillInfoAfterOpt()
    {
        UpdateSkillInfo();
        UpdateConsume();
        UpdateRedPoint();
    }

    public override void OnEnable()
    {
        // Registration is paired with OnDisable, which OnDestroy also calls, so the handler is
        // removed when this component goes away.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangLegendSkillInfo,UpdateSkillInfoAfterOpt);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangLegendSkillInfo,UpdateSkillInfoAfterOpt);
    }
    
    private void Btn_Skill_OnClick()
    {
        if (null == m_ShenWangSkillTipLogic)
        {
            // The tip panel is requested only while no tip component is cached; later clicks just
            // show and refresh it.
            UIManager.LoadUISubPanel(13007 , OnLoadSkillTipCallBack , null);
        }
        else
        {
            UIChecker.SetActive(m_SkillTipObj, true);
            m_ShenWangSkillTipLogic.UpdateView(m_ShenWangHeroId);
        }
    }
    
    private void Btn_GetSkill_OnClick()
    {
        int canGetGetSkill = m_ShenWangDianData.CheckShenWangHeroLegendSkillHint(m_ShenWangHeroId);
        if (canGetGetSkill == 0)
        {
            ShenWangDianData.SendMsg(DreamLandOpt.DreamLandOptLearnSkill , m_ShenWangHeroId );
            return;
        }

        // Nonzero results map to tips: 1, 3 and 4 show a message, while 2 and any other value show
        // nothing.
        switch (canGetGetSkill)
        {
            case 1:
                MessageTipManager.ShowTips(1663014);
                break;
            case 2:
                break;
            case 3:
                MessageTipManager.ShowTips(30300009);
                break;
            case 4:
                MessageTipManager.ShowTips(30300010);
                break;
        }
    }

    private void InitAttributes()
    {
        // Child references are taken by position from the AttributeList, so the prefab's order
        // must match these indices.
        AttributeList list = transform.GetComponent<AttributeList>();
        m_Obj_Lock = list.m_lstGameObj[0];
        m_Obj_Max = list.m_lstGameObj[1];
        m_Panel_Opt = list.m_lstGameObj[2];
        m_Obj_GetSkillRedPoint = list.m_lstGameObj[3];
        m_Panel_ConsumeItemList = list.m_lstGameObj[4];
        m_Obj_TipRoot = list.m_lstGameObj[5];
        
        m_Lb_LegendTitle = list.m_lstLabel[0];
        m_Lb_LegendDesc = list.m_lstLabel[1];
        m_Lb_SkillName = list.m_lstLabel[2];
        m_Lb_SkillType = list.m_lstLabel[3];
        m_Lb_SkillDesc = list.m_lstLabel[4];
        
        m_Btn_Skill = list.m_lstUIButton[0];
        m_Btn_GetSkill = list.m_lstUIButton[1];

        m_Sp_SkillIcon = list.m_lstSprite[0];
    }
    private void BindEvents()
    {
        m_Btn_Skill.onClick.Add(new EventDelegate(Btn_Skill_OnClick));
        m_Btn_GetSkill.onClick.Add(new EventDelegate(Btn_GetSkill_OnClick));
    }
    private void PartMemberDispose()
    {
        m_Obj_Lock = null;
        m_Obj_Max = null;
        m_Panel_Opt = null;
        m_Obj_GetSkillRedPoint = null;
        m_Panel_ConsumeItemList = null;
        m_Obj_TipRoot = null;
        
        m_Lb_LegendTitle = null;
        m_Lb_LegendDesc = null;
        m_Lb_SkillName = null;
        m_Lb_SkillType = null;
        m_Lb_SkillDesc = null;
        
        m_Btn_Skill = null;
        m_Btn_GetSkill = null;
        
        m_Sp_SkillIcon = null;
    }
}
