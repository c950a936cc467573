/*
 * Runs a cultivation panel for the player's XingHun (star soul) data, showing its step, the nine
 * sub-level nodes of the current step, experience, attribute values and a power figure. Awake
 * binds every widget by index from an AttributeList and creates the looping effects. It then calls
 * RefreshPanel, which reads level, exp and selected unit from PlayerDataPool.XingHunData and looks
 * up rows in Tab_XingHunLevelUp and Tab_XingHunUnitBase. While enabled, the component listens for
 * a panel-update event and for a level-up event whose int argument chooses which effects play. The
 * cultivate button checks the backpack for the exp item and sends CG_XingHunLevelUp, and a
 * FakeObject renders the selected unit's model into a texture on the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using System.Text;
using Games;
using Games.Item;
using Games.FakeObject;

public class NewStarSoulCultivate:ComponentBase
{
    /// <summary>
    /// Node arrays here and below have 10 slots, but the node code only uses indices 1 to 9, one
    /// per sub-level of a step. Index 0 is bound but not driven by the level logic.
    /// </summary>
    private GameObject[] m_ActItem;		
    private GameObject[] m_NoActItem;
    private GameObject[] m_ActLine;
    private GameObject m_NextAttPanel;
    private GameObject m_NoEnought;
    private UIItemCtrl m_ExpItem;
    private GameObject m_FreeRed;
    private GameObject m_ItemRedPoint;
    private GameObject m_CombatEffectRoot;
    private GameObject m_ItemEff;
    /// <summary>
    /// Three slots, one per attribute row, matching m_NextAttItem, m_CurAttItem and m_AttName.
    /// </summary>
    private GameObject[] m_AttrEff;
    private GameObject[] m_NoActEff;
    private GameObject m_StarSoulEff;
    private GameObject m_Dic;
    private GameObject m_btn;
    private GameObject m_FullLvl;


    private UISprite[] m_Item;		
    private UISprite[] m_Guang;
    private UISprite[] m_Line;
    private UISprite m_ModleName;


    private UILabel[] m_NextAttItem;
    private UILabel[] m_CurAttItem;
    private UILabel[] m_AttName;
    private UILabel m_StepName;
    private UILabel m_Exp;
    private UILabel m_ExpItemNum;
    private UILabel m_AttrPowerByLevel;
    private UILabel[] m_Zi;

    private UITexture FakeTexture;
    private FakeObject FakeObj = new FakeObject();
    /// <summary>
    /// Highest step. GetMaxJie can raise it from the level table, and JugleFullLvl, InitPanel and
    /// InitLevelItem compare against it.
    /// </summary>
    private int FullJie = 20;
    const int ExpItemId = 103053000;
    /// <summary>
    /// Sub-levels per step. Each step spans nine consecutive Tab_XingHunLevelUp ids.
    /// </summary>
    const int FullLvl = 9;
    /// <summary>
    /// Outline colours as RGBA hex, indexed by a level row's Icon value 0 to 4. They are used
    /// together with m_Col at the same index.
    /// </summary>
    private string[] m_Eff = new string[5] { "0e2777ff","591585ff","77380eff","77220eff","763d00ff"};
    /// <summary>
    /// Label colour tags for the same Icon values 0 to 4 as m_Eff.
    /// </summary>
    private string[] m_Col = new string[5] { "[eff3ffff]", "[f5efffff]", "[fffaefff]", "[fff2efff]", "[fffaefff]"};

    public override void OnEnable()
    {

        // Both handlers are removed in OnDisable, so the panel only reacts to updates while it is
        // active.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataStarSoulPanel, RefreshPanel);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdataStarSoulLevelUp, PlayAttrEff);
        if (FakeObj != null)
        {
            // The model is shown again before UpdateFakeObj re-initialises it with the currently
            // selected unit. This lets a selection change made while the panel was hidden take
            // effect.
            FakeObj.ShowFakeObj();
        }
        // GetShowFakeObjId returns -1 when the selected unit has no Tab_XingHunUnitBase row, and
        // that -1 is passed on as the model id.
        UpdateFakeObj(GetShowFakeObjId());
        Tab_XingHunUnitBase unitbase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(GetSelectId());
        if (unitbase != null)
        {
            m_ModleName.spriteName = unitbase.StarSoulName;
        }
        RefreshFreeRed();
        ItenRedPoint();

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataStarSoulPanel, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdataStarSoulLevelUp, PlayAttrEff);
        if (FakeObj != null)
        {
            // The false argument here differs from the true passed in OnDestroy. Disabling and
            // destroying therefore hide the model differently.
            FakeObj.HideFakeObj(false);
        }
       
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handlers are unregistered even if the object is destroyed
        // while enabled.
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Switches the bottom area between the cultivation controls (m_Dic, m_btn) and the max-level
    /// marker (m_FullLvl). The panel counts as maxed once the current row reaches step FullJie and
    /// sub-level FullLvl, for example step 20, sub-level 9. With no level row, nothing is toggled.
    /// </summary>
    public void JugleFullLvl()
    {

       
        int starSoulLevel = GetStarSoulLevel();
        int exp = GetStarSoulExp();
        Tab_XingHunLevelUp data2 = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(starSoulLevel);
        if (data2==null)
        {
            return;
        }
        if (data2.Step >= FullJie && (data2.SubLevel >= FullLvl))
        {
            m_Dic.SetActive(false);
            m_btn.SetActive(false);
            m_FullLvl.SetActive(true); 
        }
        else
        {

            m_Dic.SetActive(true);
            m_btn.SetActive(true);
            m_FullLvl.SetActive(false);
        }
    }

    void UpdateFakeObj(int nId)
    {
        // Without a bound texture the model is neither initialised nor displayed.
        if (FakeTexture != null)
        {
            FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.NONE,
                Games.FakeObject.RENDER_MODE.RDTEX, Games.FakeObject.ROTATE_TYPE.NONE
                );

            // The model camera renders into its own target texture, and this line puts that
            // texture on the panel widget.
            FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        }
    }

    /// <summary>
    /// Each mission-data value packs a day stamp in the digits above the last two and a use count
    /// in the last two. For example, 1234502 means stamp 12345 and count 2. If CheckRefreshTime
    /// reports a stamp other than the stored one, the day has rolled over and the count is treated
    /// as 0.
    /// </summary>
    public void RefreshFreeRed()
    {
        int missionDataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_StarSoulLotteryFreeTimes);
        int time = missionDataId % 100;
        int newControllerMaxTimeRefresh = TimeCheckHelp.CheckRefreshTime(missionDataId / 100, ERefreshType.ERT_EveryDayZero);
        if (newControllerMaxTimeRefresh != missionDataId / 100)
            time = 0;
        int missionDataId2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_StarSoulLotteryLigucTimes);
        int time2 = missionDataId2 % 100;
        int newControllerMaxTimeRefresh2 = TimeCheckHelp.CheckRefreshTime(missionDataId2 / 100, ERefreshType.ERT_EveryDayZero);
        if (newControllerMaxTimeRefresh2 != missionDataId2 / 100)
            time2 = 0;
        // The allowance is a base of 3 plus the second counter. With 2 extra uses recorded and 4
        // free uses spent, 5 - 4 = 1 > 0, so the red dot stays on. With 3 spent and no extras, 3 -
        // 3 = 0, so it turns off.
        int nLimitTime = 3 + time2;
        if (nLimitTime-time > 0)
        {
            m_FreeRed.SetActive(true);
        }
        else
        {
            m_FreeRed.SetActive(false);
        }
        

    }
    /// <summary>
    /// Shows the red dot on the exp item whenever at least one ExpItemId item is in the backpack.
    /// </summary>
    public void ItenRedPoint()
    {
        int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ExpItemId);
        if (num<1)
        {
            m_ItemRedPoint.SetActive(false);
        }
        else
        {
            m_ItemRedPoint.SetActive(true);
        }
    }
    public int GetStarSoulLevel()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
    }
    public int GetSelectId()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
    }
    public int GetStarSoulExp()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunExp;
    }
    /// <summary>
    /// Binding depends entirely on the order of the lists in the AttributeList component. Each
    /// GameObject, sprite and label index below must match the prefab, and reordering the prefab
    /// lists rebinds widgets silently. This must run before anything else touches the fields, which
    /// is why Awake calls it first.
    /// </summary>
    void InitInspector()
    {
        #region inspector相关
        AttributeList list = transform.GetComponent<AttributeList>(); ;
        m_ActItem = new GameObject[10];
        m_NoActItem = new GameObject[10];
        m_ActLine = new GameObject[10];
        m_NoActEff = new GameObject[10];
        m_AttrEff = new GameObject[3];
       
        m_Item = new UISprite[10];
        m_Line = new UISprite[10];
        m_Guang = new UISprite[10];
      
        m_NextAttItem = new UILabel[3];
        m_CurAttItem = new UILabel[3];
        m_AttName = new UILabel[3];
        
        m_Zi = new UILabel[10];
        #region GameObject

        List<GameObject> objs = list.m_lstGameObj;
        m_ActItem[0] = objs[0];
        m_ActItem[1] = objs[1];
        m_ActItem[2] = objs[2];
        m_ActItem[3] = objs[3];
        m_ActItem[4] = objs[4];
        m_ActItem[5] = objs[5];
        m_ActItem[6] = objs[6];
        m_ActItem[7] = objs[7];
        m_ActItem[8] = objs[8];
        m_ActItem[9] = objs[9];
        //1-9没有激活
        m_NoActItem[0] = objs[10];
        m_NoActItem[1] = objs[11];
        m_NoActItem[2] = objs[12];
        m_NoActItem[3] = objs[13];
        m_NoActItem[4] = objs[14];
        m_NoActItem[5] = objs[15];
        m_NoActItem[6] = objs[16];
        m_NoActItem[7] = objs[17];
        m_NoActItem[8] = objs[18];
        m_NoActItem[9] = objs[19];

        m_ActLine[0] = objs[20];
        m_ActLine[1] = objs[21];
        m_ActLine[2] = objs[22];
        m_ActLine[3] = objs[23];
        m_ActLine[4] = objs[24];
        m_ActLine[5] = objs[25];
        m_ActLine[6] = objs[26];
        m_ActLine[7] = objs[27];
        m_ActLine[8] = objs[28];
        m_ActLine[9] = objs[29];
        m_NextAttPanel = objs[30];
    
        // Index 31 of the GameObject list is not bound to any field. The exp item control is added
        // to object 32 if it is missing.
        m_ExpItem = (UIItemCtrl)this.CheckAndAddComp<UIItemCtrl>(objs[32], true);
        m_FreeRed = objs[33];
        m_ItemRedPoint = objs[34];
        m_CombatEffectRoot = objs[35];
        m_ItemEff = objs[36];
        m_AttrEff[0] = objs[37];
        m_AttrEff[1] = objs[38];
        m_AttrEff[2] = objs[39];
        m_NoActEff[0] = objs[40];
        m_NoActEff[1] = objs[41];
        m_NoActEff[2] = objs[42];
        m_NoActEff[3] = objs[43];
        m_NoActEff[4] = objs[44];
        m_NoActEff[5] = objs[45];
        m_NoActEff[6] = objs[46];
        m_NoActEff[7] = objs[47];
        m_NoActEff[8] = objs[48];
        m_NoActEff[9] = objs[49];
        m_StarSoulEff = objs[50];
        m_Dic = objs[51];
        m_btn = objs[52];
        m_FullLvl = objs[53];
        #endregion

        #region sprite
        List<UISprite> sprites = list.m_lstSprite;
        m_Item[0] = sprites[0];
        m_Item[1] = sprites[1];
        m_Item[2] = sprites[2];
        m_Item[3] = sprites[3];
        m_Item[4] = sprites[4];
        m_Item[5] = sprites[5];
        m_Item[6] = sprites[6];
        m_Item[7] = sprites[7];
        m_Item[8] = sprites[8];
        m_Item[9] = sprites[9];
       // 爆星相关
        m_Guang[0] = sprites[10];
        m_Guang[1] = sprites[11];
        m_Guang[2] = sprites[12];
        m_Guang[3] = sprites[13];
        m_Guang[4] = sprites[14];
        m_Guang[5] = sprites[15];
        m_Guang[6] = sprites[16];
        m_Guang[7] = sprites[17];
        m_Guang[8] = sprites[18];
        m_Guang[9] = sprites[19];
        m_Line[0] = sprites[20];
        m_Line[1] = sprites[21];
        m_Line[2] = sprites[22];
        m_Line[3] = sprites[23];
        m_Line[4] = sprites[24];
        m_Line[5] = sprites[25];
        m_Line[6] = sprites[26];
        m_Line[7] = sprites[27];
        m_Line[8] = sprites[28];
        m_Line[9] = sprites[29];

        m_ModleName = sprites[30];
        #endregion

        #region Label
        List<UILabel> labels = list.m_lstLabel;
        m_NextAttItem[0] = labels[0];
        m_NextAttItem[1] = labels[1];
        m_NextAttItem[2] = labels[2];

        m_CurAttItem[0] = labels[3];
        m_CurAttItem[1] = labels[4];
        m_CurAttItem[2] = labels[5];

        m_AttName[0] = labels[6];//名字用的大字体
        m_AttName[1] = labels[7];
        m_AttName[2] = labels[8];

        m_StepName = labels[9];
        m_Exp = labels[10];

        m_ExpItemNum = labels[11];
        m_AttrPowerByLevel = labels[12];
        //爆炸文字
        m_Zi[0] = labels[13];
        m_Zi[1] = labels[14];
        m_Zi[2] = labels[15];
        m_Zi[3] = labels[16];
        m_Zi[4] = labels[17];
        m_Zi[5] = labels[18];
        m_Zi[6] = labels[19];
        m_Zi[7] = labels[20];
        m_Zi[8] = labels[21];
        m_Zi[9] = labels[22];
        #endregion

        #region Button
        List<UIButton> buttons = list.m_lstUIButton;
        // Button order in the list decides which handler each button gets: 0 opens the roll UI, 1
        // shows help, and 2 spends an exp item.
        buttons[0].onClick.Add(new EventDelegate(OnClickFreeRoll));
        buttons[1].onClick.Add(new EventDelegate(OnClickHelp));
        buttons[2].onClick.Add(new EventDelegate(OnClickItemCultivate));
        #endregion


        #region Texsture
        FakeTexture = list.m_lstTexture[0];
        #endregion
        #endregion
    }
    /// <summary>
    /// Runs on the level-up event. Any argument other than 2 plays the attribute burst on all three
    /// attribute slots. Every call, including 2, then goes on to the exp effect, where 1 picks the
    /// level-up variant.
    /// </summary>
    public void PlayAttrEff(int IsEff)
    {

        if (IsEff!=2)
        {
            for (int i = 0; i < 3; i++)
            {
                EffectManager.Instance.CreateEffect("UIEffect/BG_ui_xuemaironghe_shuxingtisheng_01", m_AttrEff[i],
                                                     0, "BG_UI_StarSoul_01",
                                                     2000, null);
            }
        }
        PleyAddExpEff(IsEff);
    }
    /// <summary>
    /// 初始化颜色
    /// </summary>
    public void InitColor()
    {
        // Recolours the nine nodes of the current step. Node 1 maps to id (Step-1)*9+1 and node 9
        // to Step*9, so step 2 covers ids 10 to 18. Each node and line sprite name is the prefix
        // plus the row's Icon. Nodes above the current level are greyed, and nodes at or below it
        // take the m_Eff and m_Col colours for their Icon.
        int LvlCount = GetStarSoulLevel();
        Tab_XingHunLevelUp curLevelData = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount);
        if (curLevelData==null)
        {
            return;
        }
        int Step = curLevelData.Step;
        int ItemIndex = 1;          //这里是第几个块儿变颜色
        for (int i = (Step - 1) * 9 + 1; i <= Step * 9; i++)
        {
            Tab_XingHunLevelUp data = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(i);
            if (data != null)
            {
                //这里的图片要根据表来定
                StringBuilder sprite = MyStrBuilder.Get();
                sprite.Append("StarSoulItem_");
                sprite.Append(data.Icon);
                string SpriteName = sprite.ToString();
                MyStrBuilder.Recycle(sprite);
                m_Item[ItemIndex].spriteName = SpriteName;

                sprite = MyStrBuilder.Get();
                sprite.Append("StarSoulLine_");
                sprite.Append(data.Icon);
                SpriteName = sprite.ToString();
                MyStrBuilder.Recycle(sprite);
                m_Line[ItemIndex].spriteName = SpriteName;
            }
            // Ids above the current level are not yet reached. At level 12 in step 2, ids 13 to 18
            // (nodes 4 to 9) get the grey outline and light text.
            if (i > LvlCount)
            {
                m_Zi[ItemIndex].effectColor = UIManager.Instance().getColorByString("3e3e3eff");
                UIManager.SetLabelColor(m_Zi[ItemIndex], "[efefefff]");
            }
            else
            {
                // Only Icon values 0 to 4 have an entry in m_Eff and m_Col. Other values leave the
                // label colours as they were.
                if (Convert.ToInt32(data.Icon) >= 0 && Convert.ToInt32(data.Icon) <= 4)
                {
                    m_Zi[ItemIndex].effectColor = UIManager.Instance().getColorByString(m_Eff[Convert.ToInt32(data.Icon)]);
                    UIManager.SetLabelColor(m_Zi[ItemIndex], m_Col[Convert.ToInt32(data.Icon)]);
                }
            }
            ItemIndex++;
        }
    }
    private int GetShowFakeObjId()
    {
        int selectId= GetSelectId();
      
        Tab_XingHunUnitBase baseXingHun = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(selectId);
        if (baseXingHun != null)
        {
            return baseXingHun.FakeObjId;
        }

        return -1;
    }

    public void OnClickHelp()
    {
        // Dictionary entry 4311 stores line breaks as the two characters backslash and n, so they
        // are turned into real newlines before display.
        HelpTipsUI.OpenWaitBox( StrDictionary.GetClientDictionaryString(4311).Replace("\\n","\n"),StrDictionary.GetClientDictionaryString(4310), NGUIText.Alignment.Left, 0);
    }


    public void InitPanel()
    {
       
        int LvlCount = GetStarSoulLevel();
        int Exp = GetStarSoulExp();
        Tab_XingHunLevelUp data = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount);
        if (data == null)
        {
            return;
        }
        // Step names are only looked up for steps 1 to FullJie. Otherwise the label keeps its
        // previous text.
        if (data.Step > 0 && data.Step <= FullJie)
        {
            m_StepName.text = Utils.GetStepName(data.Step, false);
        }

        // Shows the exp earned toward the next sub-level against the current row's requirement,
        // for example "30/120".
        m_Exp.text = Exp.ToString() + "/" + data.EXP.ToString();
    }
    public void InitPowerByLevel()
    {
        int LvlCount = GetStarSoulLevel();

        Tab_XingHunLevelUp data = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount);
        if (data == null)
        {
            return;
        }
        // Sums Ratio times value over the row's attributes, skipping ids with no Tab_AttrPowerBase
        // row and non-positive values. Each product is truncated to int before it is added, so a
        // ratio of 0.5 on a value of 101 contributes 50.
        int nPowerStyle = 0;
       
        for (int i = 0; i < data.AttrIdList.Count; i++)
        {
            Tab_AttrPowerBase tbAttrPower = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(data.AttrIdList[i]);
            if (tbAttrPower == null)
            {
                continue;
            }

            if (data.AttrValueList[i] <= 0)
            {
                continue;
            }

            nPowerStyle += (int)(tbAttrPower.Ratio * data.AttrValueList[i]);
        }
        m_AttrPowerByLevel.text = nPowerStyle.ToString();
    }
    public void InitLevelUpItem()
    {
        int attrId = ExpItemId;
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(attrId);

        // The control's existing CItem is reused when there is one. CleanUp clears it before the
        // new id and count are set.
        CItem cItem = m_ExpItem.Item;
        if (cItem == null)
        {
            cItem = new CItem();
        }

        cItem.CleanUp();
        cItem.ItemId = attrId;
        cItem.ItemCount = count;
        m_ExpItem.ChangeItem(cItem);

        string strCount = "";
        // A zero count is written as a coloured "0", and the label always reads count over 1
        // because each cultivation click needs one item.
        if (count > 0)
        {
            strCount = count.ToString();
        }
        else
        {
            strCount = ChatTool.SetTextColor(ColorManager.UINeedGoldColor[1], "0");
        }

        m_ExpItem.SetCountLabel(strCount + "/1");
        m_ExpItem.SetNeedCount(1, true, false);

    }
    public void InitLevelItem()
    {
        // All node effects are hidden first. Later the loop re-enables at most the one on the next
        // node to be reached.
        for (int i = 1; i <=9 ; i++)
        {
            m_NoActEff[i].SetActive(false);
        }
        int LvlCount = GetStarSoulLevel();
        int Exp = GetStarSoulExp();
        Tab_XingHunLevelUp data = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount);

        if (data == null)
        {
            return;
        }


        // Nodes up to the current sub-level are lit with a full line, and the rest are unlit with
        // their line collapsed to zero width. A null node object skips that index, line included.
        for (int i = 1; i <= data.SubLevel; i++)
        {
            if (m_ActItem[i]==null|| m_NoActItem[i] == null)
            {
                continue;
            }
            m_ActItem[i].SetActive(true);
            m_NoActItem[i].SetActive(false);
            m_ActLine[i].transform.localScale = new Vector3(1, 1, 1);
        }

        for (int i = data.SubLevel+1; i <= 9; i++)
        {
            if (m_ActItem[i] == null || m_NoActItem[i] == null)
            {
                continue;
            }
            m_ActItem[i].SetActive(false);
            m_NoActItem[i].SetActive(true);
            m_ActLine[i].transform.localScale = new Vector3(0, 1, 1);
        }

        // The line to the next node fills in proportion to progress: with exp 30 of 120 its x
        // scale becomes 0.25. This only happens when a next sub-level exists in this step and a
        // level row follows.
        if (data.SubLevel + 1 <= 9)
        {
            Tab_XingHunLevelUp data2 = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount + 1);
            if(data2!=null)
            {
                float f = (float)Exp / (float)data.EXP;
                m_ActLine[data.SubLevel + 1].transform.localScale = new Vector3(f, 1, 1);
            }

            //这里是爆掉的那个级特效播放
            for (int i = 1; i <= 9; i++)
            {
                if (i != data.SubLevel + 1)
                {
                    m_NoActEff[i].SetActive(false);
                }
                else
                {
                    if (data.SubLevel==9&&data.Step==FullJie)
                    {
                        m_NoActEff[i].SetActive(false);
                    }
                    else
                    {
                        m_NoActEff[i].SetActive(true);
                    }
                }

            }
        }
    }
    /// <summary>
    /// The left column lists the current row's attributes and the right column lists the next
    /// row's. An attribute id of -1 hides that slot. When there is no next row, as at max level,
    /// the whole right panel is hidden.
    /// </summary>
    public void InitAttPanel()
    {
        int LvlCount = GetStarSoulLevel();
        Tab_XingHunLevelUp data1 = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount);
        if(data1==null)
        {
            return;
        }

        //下一级属性
        Tab_XingHunLevelUp data2 = DataInstance<Tab_XingHunLevelUp>.Instance.GetDataById(LvlCount +  1);
        if (data2 == null)
        {
            //如果下一级不存在，隐藏右边文本
            m_NextAttPanel.SetActive(false);
        }
        else
        {
            for (int i = 0; i < data2.AttrIdList.Count; i++)
            {
                if(data2.AttrIdList[i]==-1)
                {
                    m_NextAttItem[i].gameObject.SetActive(false);
                }
                else
                {
                    m_NextAttItem[i].gameObject.SetActive(true);
                    // Each slot index i of AttrIdList, AttrValueList and the three label arrays
                    // describes the same attribute, so the lists must stay aligned.
                    m_NextAttItem[i].text = UIManager.GetAttrValueTxt(data2.AttrValueList[i],
                        (EPropertyType)data2.AttrIdList[i]);
                }
            }
            
        }
        for (int i = 0; i < data1.AttrIdList.Count; i++)
        {
            if (data1.AttrIdList[i] == -1)
            {
                m_CurAttItem[i].gameObject.SetActive(false);
            }
            else
            {
                m_CurAttItem[i].gameObject.SetActive(true);
                // Only the current column sets attribute names. The next column shows values only
                // and relies on the names beside them.
                string attrNameStr = UIManager.GetAttrNameById(data1.AttrIdList[i]);
                m_AttName[i].text = attrNameStr;
                UITool.AdjustLabelXSpace(m_AttName[i], ":");
                m_CurAttItem[i].text = UIManager.GetAttrValueTxt(data1.AttrValueList[i],
                    (EPropertyType)data1.AttrIdList[i]);
            }
        }
    }
    /// <summary>
    /// Widgets are bound before anything reads them. Each node effect is created on its slot while
    /// the slot is inactive, so InitLevelItem can later show just one by toggling the slot. Calling
    /// OnEnable here at the end registers the events and sets up the model once the panel has been
    /// filled.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        RefreshFreeRed();
        ItenRedPoint();
        // Starts at 1 to match the node indices used elsewhere, so slot 0 never gets this effect.
        for (int i = 1; i <= 9; i++)
        {
            m_NoActEff[i].SetActive(false);

            EffectManager.Instance.CreateEffect("UIEffect/BG_xinghun_01", m_NoActEff[i],
                                   0, "zhandouli");
        }
        EffectManager.Instance.CreateEffect("UIEffect/BG_ui_zhandouli_01_pop", m_CombatEffectRoot,
                                   0, "zhandouli");
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        RefreshPanel();
        OnEnable();
    }
    /// <summary>
    /// FullJie only ever moves up, so the result is the larger of its current value and the highest
    /// Step in Tab_XingHunLevelUp.
    /// </summary>
    private void GetMaxJie()
    {
        List<Tab_XingHunLevelUp> ListLevelUP=new List<Tab_XingHunLevelUp>();
       List<Tab_XingHunLevelUp> ListLevelUp= DataInstance<Tab_XingHunLevelUp>.Instance.ListData;
        
        for (int i = 0; i < ListLevelUp.Count; i++)
        {
            Tab_XingHunLevelUp tem= ListLevelUp[i];
            if (tem.Step >= FullJie)
            {
                FullJie = tem.Step;
            }
        }
    }
    /// <summary>
    /// InitColor runs first, and the others read the same level data independently. JugleFullLvl
    /// comes last so the full-level state decides the final visibility of the controls.
    /// </summary>
    public void RefreshPanel()
    {
        InitColor();
        //显示选择的类型名称
        Tab_XingHunUnitBase unitbase = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(GetSelectId());
        if (unitbase != null)
        {
            m_ModleName.spriteName = unitbase.StarSoulName;
        }
        RefreshFreeRed();
        ItenRedPoint();
        InitPanel();
        InitPowerByLevel();
        InitLevelUpItem();
        InitLevelItem();
        InitAttPanel();
        JugleFullLvl();
    }

    public void OnClickItemCultivate()
    {
        // The exp-item count is checked here, before the request is sent. Nothing in this method
        // changes the panel; updates arrive through the handlers registered in OnEnable.
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ExpItemId);

        if (count < 1)
        {
            MessageTipManager.ShowTips(11647);
            return;
        }

        EffectManager.Instance.CreateEffect("UIEffect/BG_UI_SB_jindutiao_01", m_ItemEff,
                                  0, "BG_UI_xuemai_01",
                                2000, null);

        CG_XingHunLevelUp cgmsg = new CG_XingHunLevelUp();
        // OptType 2 is the option this item button sends in CG_XingHunLevelUp.
        cgmsg.OptType = 2;
        NetworkSystem.Instance.SendMessage(cgmsg);
    }

    /// <summary>
    /// A value of 1 plays the BG_xinghun_03 effect on the star soul root, and any other value plays
    /// BG_xinghun_02.
    /// </summary>
    public void PleyAddExpEff(int IsLevelUp)
    {
        if(IsLevelUp==1)
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_xinghun_03",m_StarSoulEff,
                                  0, "BG_UI_StarSoul_01",
                                2000, null);
        }
        else
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_xinghun_02", m_StarSoulEff,
                                  0, "BG_UI_StarSoul_01",
                                2000, null);
        }
        
    }
    public void OnClickFreeRoll()
    {
        UIManager.ShowUI(UIInfo.StarSoulRoll);
    }
}
