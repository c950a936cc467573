/*
 * Drives the marriage info panel: it shows the marriage day count, the XinWu level and title
 * progress, and places the player and partner models side by side. Awake takes its widgets from
 * the AttributeList by index and builds the step-to-title map from Tab_MarryTitleBase. It then
 * asks the server for partner hair data and runs OnEnable and InitModel. The four show flags are
 * shared state: InitModel or UpdateFakeObj set them from sex and marriage, and DelayShowModel
 * reads them to fill the UIModel on one side and the FakeObject on the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Shark;
using Games.LogicObj;
using Games.Item;
using Games.FakeObject;
using Games.GlobeDefine;

public class MarryInfoUILogic : ComponentBase
{
    public UITexture m_FakeTex;
    public UIModel m_Model;
    public UILabel m_MarryBtnLabel;
    
    public FakeObject m_FakeObj;
    public UILabel m_Label_1;
    public UILabel m_Label_2;

    public GameObject m_LeftNoSp;
    public GameObject m_RightNoSp;

    private GameObject m_LeftEffect;
    private GameObject m_RightEffect;
    private UILabel m_MarryNumLabel;
    private UILabel m_XinWuLevelLabel;
    private UILabel m_TitleLabel;
    private UISprite m_TitleSp;

    const int HongNiangId = 100064;

    private AttributeList m_attrlist;

    private GameObject m_EffectPrefab;
    private GameObject m_EffectRoot;
    private GameObject m_EffectObj;

    private GameObject m_GiftBoxInfo;
    private GameObject m_TitleObj;
    
    PlayerData vPlayData { get { return GameManager.gameManager.PlayerDataPool; } }

    /// <summary>
    /// Maps each TargetStep from Tab_MarryTitleBase to its title ID; UpdateMarryInfo walks its keys
    /// in enumeration order to find the next title not yet reached.
    /// </summary>
    private Dictionary<int, int> vStepDic = new Dictionary<int, int>();
    /// <summary>
    /// Set by SendUpdateParnterHairInfoAskMsg, so the next UpdateFakeObj call only clears it and
    /// returns, leaving the first model build to InitModel.
    /// </summary>
    private bool bFirst = false; //首次发协议
    /// <summary>
    /// These four flags are reset and set by InitModel and UpdateFakeObj and read by
    /// DelayShowModel; each Left and Right pair decides which side shows the player and which shows
    /// the partner.
    /// </summary>
    private bool bShowLeftMy = false;//初始显示左边自己
    private bool bShowLeftPar = false;//初始显示左边对象
    private bool bShowRightMy = false;//初始显示右边自己
    private bool bShowRightPar = false;//初始显示右边对象
    public override void Awake()
    {
        // Sent before OnEnable runs below, so bFirst is already true when OnEnable calls
        // UpdateFakeObj.
        SendUpdateParnterHairInfoAskMsg();
        //1:加载称号信息
        var listNodes = DataInstance<Tab_MarryTitleBase>.Instance.ListData;
        for (int i = 0; i < listNodes.Count; i++)
        {
            // Dictionary.Add throws if two rows share a TargetStep, so that column must stay
            // unique in the table.
            vStepDic.Add(listNodes[i].TargetStep, listNodes[i].ID);
        }
        

        // Every widget below is taken by a fixed index, so the prefab's AttributeList order must
        // match these indices.
        m_attrlist = GetAttrList();
        m_FakeTex = m_attrlist.m_lstTexture[0];
        // Uses the fake-object camera's render target as this texture, so whatever that camera
        // renders appears in the panel.
        m_FakeTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Model = this.CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[0], true);

        m_MarryBtnLabel = m_attrlist.m_lstLabel[0];
        m_Label_1 = m_attrlist.m_lstLabel[1];
        m_Label_2 = m_attrlist.m_lstLabel[2];
        m_TitleLabel = m_attrlist.m_lstLabel[3];
        m_MarryNumLabel = m_attrlist.m_lstLabel[4];
        m_XinWuLevelLabel = m_attrlist.m_lstLabel[5];
        m_TitleSp = m_attrlist.m_lstSprite[0];

        m_LeftNoSp = m_attrlist.m_lstGameObj[1];
        m_RightNoSp = m_attrlist.m_lstGameObj[2];
        
        m_EffectPrefab = m_attrlist.m_lstGameObj[4];
        m_EffectRoot = m_attrlist.m_lstGameObj[5];

        m_GiftBoxInfo = m_attrlist.m_lstGameObj[6];
        m_RightEffect = m_attrlist.m_lstGameObj[7];
        m_LeftEffect = m_attrlist.m_lstGameObj[8];
        m_TitleObj = m_attrlist.m_lstGameObj[9];

        // m_EffectObj is null on a fresh component, so the effect prefab is instantiated once
        // under m_EffectRoot; OnDestroy destroys it.
        if (m_EffectObj == null)
        {
            m_EffectObj = NGUITools.AddChild(m_EffectRoot, m_EffectPrefab);
        }
        
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickBtn));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickJieHunLiuCheng));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickJiNianRi));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickMarryTitle));

        // Called directly so that labels, models and event handlers are set up during Awake;
        // InitModel runs after it to set the name labels and the starting show flags.
        OnEnable();
        InitModel();
    }

    public override void OnEnable()
    {
        UpdateMarryInfo();
        UpdateFakeObj();
        // DelayShowModel is hooked to the partner-info event because InitModel leaves model
        // building to it for married players; OnDisable removes both handlers.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, ClosePlayer);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMarryInfoPartnerInfo, DelayShowModel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CloseMarryPlayer, ClosePlayer);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMarryInfoPartnerInfo, DelayShowModel);
    }

    public override void OnDestroy()
    {

        OnDisable();
        if (m_attrlist)
        {
            for (int i = 0; i < m_attrlist.m_lstUIButton.Count; i++)
            {
                m_attrlist.m_lstUIButton[i].onClick.Clear();
            }
        }

        if (m_EffectObj != null)
        {
            GameObject.Destroy(m_EffectObj);
        }
    }

    //更新界面或者图片信息
    void UpdateMarryInfo()
    {
        // A PartnerGuid above zero shows the title block and shows the gift box only while
        // MyGiftInfo.ActiveStatus is false; unmarried players have both hidden. Each SetActive
        // call is guarded so it runs only when the state changes.
        if (vPlayData.PartnerGuid > 0)//代表已经结婚
        {
            if (!m_XinWuLevelLabel.gameObject.activeSelf)
            {
                m_XinWuLevelLabel.gameObject.SetActive(true);
            }

            if (!m_TitleObj.gameObject.activeSelf)
            {
                m_TitleObj.SetActive(true);
            }

            if (m_GiftBoxInfo.gameObject.activeSelf != (!vPlayData.MarryBaseData.MyGiftInfo.ActiveStatus))
            {
                m_GiftBoxInfo.gameObject.SetActive(!vPlayData.MarryBaseData.MyGiftInfo.ActiveStatus);
            }
        }
        else
        {
            if (m_TitleObj.gameObject.activeSelf)
            {
                m_TitleObj.SetActive(false);
            }

            if (m_GiftBoxInfo.gameObject.activeSelf == true)
            {
                m_GiftBoxInfo.gameObject.SetActive(false);
            }
        }
        if (vPlayData.MarryBaseData.XinWuLevel == 0)//表示没有心悟  显示服侍进度
        {
            m_XinWuLevelLabel.text = StrDictionary.GetClientDictionaryString(2030467);

            if (vPlayData.PartnerGuid > 0)//代表已经结婚
            {
                // With XinWuLevel at zero, the title comes from the first entry of vStepDic and
                // the percentage is always 0%, because the numerator is zero. For a first key of
                // 3, the threshold is (3-1)*10+1 = 21, and 0/21 shows 0%.
                KeyValuePair<int, int> firstDict = vStepDic.FirstOrDefault();
                int baseIndex = firstDict.Value;
                var _tabDic = DataInstance<Tab_TitleBase>.Instance.GetDataById(baseIndex);
                if (_tabDic != null)
                {
                    m_TitleSp.spriteName = _tabDic.Icon;
                }
                int keyThreshold = (firstDict.Key - 1) * 10 + 1;
                var fThresholdValue = (float)vPlayData.MarryBaseData.XinWuLevel / keyThreshold;
                m_TitleLabel.text = ((int)(fThresholdValue * 100)).ToString() + "%";
            }

        }
        else//有心悟则显示类型
        {
            var _data = DataInstance<Tab_MarryXinWuBase>.Instance.GetDataById(vPlayData.MarryBaseData.XinWuLevel);
            if (_data != null)
            {
                m_XinWuLevelLabel.text = StrDictionary.GetClientDictionaryString(2030468, _data.Step, _data.Level);// "心悟类型:" + _data.Step + "阶" + _data.Level + "重";
            }
            else
            {
                m_XinWuLevelLabel.text = StrDictionary.GetClientDictionaryString(2145);
            }

            if (vPlayData.PartnerGuid > 0)
            {
                bool isMax = false;
                var currentLevel = -1;
                // Picks the first key, in enumeration order, that is greater than XinWuStep; if
                // there is none, it takes the last key and sets isMax. With keys 2, 4 and 6, a
                // XinWuStep of 3 gives 4, and a XinWuStep of 6 gives 6 with isMax set. An empty
                // vStepDic leaves currentLevel at -1, and the indexer below then throws
                // KeyNotFoundException.
                var levelList = vStepDic.Keys.ToList();
                for (int i = 0; i < levelList.Count; i++)
                {
                    if (vPlayData.MarryBaseData.XinWuStep < levelList[i])
                    {
                        currentLevel = levelList[i];
                        break;
                    }

                    if (i == levelList.Count - 1 && currentLevel == -1)
                    {
                        currentLevel = levelList[i];
                        isMax = true;
                    }

                }
                var _tabDic = DataInstance<Tab_TitleBase>.Instance.GetDataById(vStepDic[currentLevel]);
                if (_tabDic != null)
                {
                    m_TitleSp.spriteName = _tabDic.Icon;
                }
                if (isMax)
                {
                    m_TitleLabel.text = "100%";
                }
                else
                {
                    // Progress is XinWuLevel divided by (key-1)*10+1, truncated. A key of 4 gives
                    // a threshold of 31, so a XinWuLevel of 15 gives 15/31 = 0.48, shown as 48%.
                    var keyThreshold = (currentLevel - 1) * 10 + 1;//实际的阈值判断需要-1，判断当前显示称号进度
                    var fThresholdValue = (float)vPlayData.MarryBaseData.XinWuLevel / keyThreshold;
                    m_TitleLabel.text = ((int)(fThresholdValue * 100)).ToString() + "%";
                }

            }
        }
        UpdateMarryNumLabel();

    }


    void UpdateMarryNumLabel()
    {
        if (vPlayData.PartnerGuid > 0)//代表已经结婚
        {
            // PartnerDate is multiplied into ticks, so it is read as milliseconds from DateTime's
            // zero point; the time of day is then dropped so the count starts at that day's
            // midnight.
            DateTime partnerdatetime = new DateTime(vPlayData.PartnerDate * TimeSpan.TicksPerMillisecond);
            DateTime partnerDateTimeTemp = new DateTime(partnerdatetime.Year, partnerdatetime.Month, partnerdatetime.Day);
            DateTime tempData = ServerTimeHelper.GetCurDateTime();
            TimeSpan partnertp = new TimeSpan(partnerDateTimeTemp.Ticks);
            TimeSpan curtp = new TimeSpan(tempData.Ticks);
            // Duration keeps the span positive even if the server time is earlier. CeilToInt
            // rounds any part of a day up: 1.5 days after the start of the wedding day shows 2,
            // half a day shows 1, and exactly zero shows 0.
            TimeSpan days = curtp.Subtract(partnertp).Duration();
            int dayCount = Mathf.CeilToInt((float)days.TotalDays);
            m_MarryNumLabel.text = dayCount + Utils.Day;

            m_MarryBtnLabel.text = StrDictionary.GetClientDictionaryString(2030404);
        }
        else
        {
            m_MarryBtnLabel.text = StrDictionary.GetClientDictionaryString(2030399);
            m_MarryNumLabel.text = StrDictionary.GetClientDictionaryString(2030466);
        }
    }

    /// <summary>
    /// Shows or hides the UIModel object; OnClickJieHunLiuCheng fires Event_CloseMarryPlayer with
    /// false when the marriage process UI opens.
    /// </summary>
    private void ClosePlayer(bool bflag)
    {
        if (m_Model.gameObject.activeSelf != bflag)
            m_Model.gameObject.SetActive(bflag);
    }

    void UpdateFakeObj()
    {
        // The first call after the hair request only clears bFirst, so the OnEnable call made from
        // Awake builds no models and InitModel does that work; later enables fall through and
        // rebuild from current data.
        if (bFirst)//第一次到服务器取头发id和编辑面板上关键点数据
        {
            bFirst = false;
            return;
        }
        bShowLeftMy = false;//初始显示左边自己
        bShowLeftPar = false;//初始显示左边对象
        bShowRightMy = false;
        bShowRightPar = false;

        if (m_FakeObj == null)
        {
            m_FakeObj = new FakeObject();
        }

        bool isMarry = vPlayData.PartnerGuid > 0;
        // Sex 1 puts the player on the left and, when married, the partner on the right; otherwise
        // the player goes on the right. The player's side effect is always shown, and the other
        // side's effect follows isMarry.
        if (vPlayData.AttrData.Sex == 1)//男显示左边
        {
            if (isMarry)
            {
                bShowRightPar = true;
            }
            if (!m_LeftEffect.gameObject.activeSelf)
            {
                m_LeftEffect.gameObject.SetActive(true);
            }
            if (m_RightEffect.gameObject.activeSelf != isMarry)
            {
                m_RightEffect.gameObject.SetActive(isMarry);
            }
            bShowLeftMy = true;

        }
        else
        {
            if (!m_RightEffect.gameObject.activeSelf)
            {
                m_RightEffect.gameObject.SetActive(true);
            }
            if (m_LeftEffect.gameObject.activeSelf != isMarry)
            {
                m_LeftEffect.gameObject.SetActive(isMarry);
            }
            bShowRightMy = true;
        }
        DelayShowModel();
    }

    /// <summary>
    /// Uses the same side layout as UpdateFakeObj, but also writes both name labels, putting a
    /// placeholder string in the partner slot when unmarried, and sets the left partner flag for a
    /// married player whose sex is not 1.
    /// </summary>
    void InitModel()
    {
        bShowLeftMy = false;//初始显示左边自己
        bShowLeftPar = false;//初始显示左边对象
        bShowRightMy = false;
        bShowRightPar = false;
        if (m_FakeObj == null)
        {
            m_FakeObj = new FakeObject();
        }

        bool isMarry = vPlayData.PartnerGuid > 0;
        if (vPlayData.AttrData.Sex == 1)//男显示左边
        {
            m_Label_1.text = vPlayData.MainPlayerBaseAttr.RoleName;
            m_Label_2.text = vPlayData.PartnerName;
            if (isMarry)
            {
                bShowRightPar = true;
            }
            else
            {
                m_Label_2.text = StrDictionary.GetClientDictionaryString(2030381);
            }
            if (!m_LeftEffect.gameObject.activeSelf)
            {
                m_LeftEffect.gameObject.SetActive(true);
            }
            if (m_RightEffect.gameObject.activeSelf != isMarry)
            {
                m_RightEffect.gameObject.SetActive(isMarry);
            }
            bShowLeftMy = true;
        }
        else
        {
            m_Label_2.text = vPlayData.MainPlayerBaseAttr.RoleName;
            m_Label_1.text = vPlayData.PartnerName;
            if (isMarry)
            {
                bShowLeftPar = true;
            }
            else
            {
                m_Label_1.text = StrDictionary.GetClientDictionaryString(2030381);
            }
            if (!m_RightEffect.gameObject.activeSelf)
            {
                m_RightEffect.gameObject.SetActive(true);
            }
            if (m_LeftEffect.gameObject.activeSelf != isMarry)
            {
                m_LeftEffect.gameObject.SetActive(isMarry);
            }
            bShowRightMy = true;
        }
        // Married players wait for Event_UpdateMarryInfoPartnerInfo, whose handler is
        // DelayShowModel.
        if (!isMarry)//未结婚直接显示
        {
            DelayShowModel();
        }
    }


    /// <summary>
    /// The UIModel serves the left player, the left partner or the right player's fixed model, and
    /// m_FakeObj serves the right partner, the left player or the right player. Each FakeObject
    /// branch re-initialises only when the wanted id differs from the current one, so repeated
    /// calls do not rebuild it.
    /// </summary>
    void DelayShowModel()
    {
        if (bShowLeftMy && m_Model.m_ModelObj == null)
        {
            // The occupation row uses MenPai rounded down to tens, and the UI model id adds 2 for
            // each tens group: a MenPai of 23 gives row 20 and id 9101 + (2-1)*2 + 1 = 9104.
            var _tatbasedata = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vPlayData.AttrData.MenPai / 10 * 10);
            if (_tatbasedata != null)
            {
                Tab_CharModel tab_charmodel = null;
                Tab_UIModel tab_uimodel = null;
                tab_charmodel = DataInstance<Tab_CharModel>.Instance.GetDataById(_tatbasedata.DefaultModel);
                int uimodelid = 9101 + (vPlayData.AttrData.MenPai / 10 - 1) * 2 + 1;
                tab_uimodel = DataInstance<Tab_UIModel>.Instance.GetDataById(uimodelid);
                if (tab_charmodel != null && tab_uimodel != null)
                {
                    m_Model.ShowMainPlayerUIModel(tab_charmodel.ResPath, tab_uimodel.Id, TipsPreviewType.Fit, tab_uimodel.Id, true);
                }
            }
        }
        if (bShowRightPar)
        {
            // A partner MenPai of 20 gives (2-1)*2 + 2 + 92000 - 1 = 92003; each tens group steps
            // the id by 2.
            int marryFake = (GameManager.gameManager.MarryManager.GetParnetMenPai() / 10 - 1) * 2 + 2 + 92000 - 1; // 登仙道恋人、 伏魔道恋人、 驭兽道恋人、 幽冥道恋人、 天音道恋人、 化香道恋人、 神爱道恋人
            if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != marryFake)
            {
                m_FakeObj.initFakeObject(marryFake, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MarryModel, myMenPai: GameManager.gameManager.MarryManager.GetParnetMenPai(),
                    maInfos: GameManager.Instance.PlayerDataPool.PartnerKneadfaceData, vHairId: GameManager.Instance.PlayerDataPool.PartnerHairId);
            }

        }
        else if (bShowLeftMy)
        {
            int marryFake = 92101;
            if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != marryFake)
            {
                m_FakeObj.initFakeObject(marryFake, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer);
            }
        }
        if (bShowRightMy)
        {
            // Uses the same formula with the player's own MenPai, so 30 gives 92005, and passes in
            // the player's knead-face data and current hair model.
            int marryFake = (vPlayData.AttrData.MenPai / 10 - 1) * 2 + 2 + 92000 - 1; // 登仙道恋人、 伏魔道恋人、 驭兽道恋人、 幽冥道恋人、 天音道恋人、 化香道恋人、 神爱道恋人
            if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != marryFake)
            {
                m_FakeObj.initFakeObject(marryFake, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MarryModel, myMenPai: vPlayData.AttrData.MenPai / 10 * 10,
                maInfos: vPlayData.KneadFaceData.m_KneadfaceFinalData, vHairId: Singleton<ObjManager>.Instance.MainPlayer.CurHairModelID);
            }

        }
        if (bShowLeftPar)
        {
            // The partner's occupation row is looked up with GetParnetMenPai as returned, while
            // the UI model id uses the same tens formula as the left-player branch.
            var _tatbasedata = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.gameManager.MarryManager.GetParnetMenPai());
            if (_tatbasedata != null)
            {
                Tab_CharModel tab_charmodel = null;
                Tab_UIModel tab_uimodel = null;
                tab_charmodel = DataInstance<Tab_CharModel>.Instance.GetDataById(_tatbasedata.DefaultModel);
                int uimodelid = 9101 + (GameManager.gameManager.MarryManager.GetParnetMenPai() / 10 - 1) * 2 + 1;
                tab_uimodel = DataInstance<Tab_UIModel>.Instance.GetDataById(uimodelid);
                if (tab_charmodel != null && tab_uimodel != null)
                {
                    m_Model.ShowParnerUIModel(tab_charmodel.ResPath, tab_uimodel.Id, TipsPreviewType.Fit, tab_uimodel.Id);
                }

            }
        }
        else if (bShowRightMy)
        {
            if (m_Model.m_ModelObj == null)
            {
                Tab_CharModel tab_charmodel = null;
                Tab_UIModel tab_uimodel = null;
                // Id 9200 is used for both the character table and the UI model table, and only
                // while no model object exists yet.
                var id = 9200;
                tab_charmodel = DataInstance<Tab_CharModel>.Instance.GetDataById(id);
                tab_uimodel = DataInstance<Tab_UIModel>.Instance.GetDataById(id);
                if (tab_charmodel != null && tab_uimodel != null)
                {
                    m_Model.ShowUIModel(tab_charmodel.ResPath, tab_uimodel.Id);
                }
            }
        }
    }

    public void OnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_OK);

        Tab_SceneNpc hongniang = DataInstance<Tab_SceneNpc>.Instance.GetDataById(HongNiangId);

        if (hongniang == null)//invalid data
        {
            return;
        }

        // Builds an auto-path to the Tab_SceneNpc row's scene and position and passes OnSelectNPC
        // as the callback; the marriage root UI is closed right after the path is requested.
        AutoSearchPoint point = new AutoSearchPoint(hongniang.SceneID, hongniang.PosX, hongniang.PosZ, -1);
        point.ChangeSenceType = 2;
        GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2.0f, OnSelectNPC, 1008037);


        UIManager.CloseUI(UIInfo.MarryUIRoot);
    }

    private void OnSelectNPC(object[] vParams)
    {
        // Expects the NPC's role base id as the first parameter, and the unboxing cast throws if
        // it is not an int. The NPC dialog is closed whether or not the NPC was found.
        int npcID = (int)vParams[0];

        Obj_Character npc = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(npcID);
        if (npc != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(npc);
        }
        UIManager.CloseUI(UIInfo.NPCDialogUI);
    }


    public void OnClickJieHunLiuCheng()
    {
        // The ShowUI callback fires Event_CloseMarryPlayer with false, so ClosePlayer hides the
        // UIModel behind the process UI.
        UIManager.ShowUI(UIInfo.MarryProcessUI, (bool a, object[] b) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseMarryPlayer, false);
        });
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_TAB);

    }

    public void OnClickJiNianRi()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_TAB);
        UIManager.ShowUI(UIInfo.MarryAnniversary);
    }

    public void OnClickMarryTitle()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_TAB);
        UIManager.ShowUI(UIInfo.MarryTitleUI);
    }

    /// <summary>
    /// 发送更新对方3D模型的请求
    /// </summary>
    void SendUpdateParnterHairInfoAskMsg()
    {
        CG_UpdatePartnerHairInfo_Ask msg = new CG_UpdatePartnerHairInfo_Ask();
        NetworkSystem.Instance.SendMessage(msg);
        bFirst = true;
    }

}
