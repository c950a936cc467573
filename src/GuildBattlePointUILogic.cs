/*
 * Drives the in-battle point panel: red and blue scores and player counts, flag totals, and five
 * flag icons that move the player toward a flag when clicked. Awake caches widgets and calls
 * OnEnable, which runs Init. Init chooses the MyGuild or Enemy sub-object on each side depending
 * on whether the player's guild is red, and stores the point labels and attack marker that later
 * updates write to. UpdatePoint and UpdateFlag run once from Init, and again on the two battle
 * events that OnEnable registers and OnDisable removes.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// 部落争霸据点信息面板
/// </summary>
public class GuildBattlePointUILogic : ComponentBase
{
    /// <summary>
    /// Five flag sprites and five buttons in display order. UpdateFlag renames both to the real
    /// flag index for each slot.
    /// </summary>
    List<UISprite> FlagList = new List<UISprite>();
    List<UIButton> BtnList = new List<UIButton>();
    Transform Red;
    Transform Blue;
    UILabel RedCount;
    UILabel BlueCount;
    UILabel RedFlag;
    UILabel BlueFlag;
    UILabel Desc1;
    UILabel Desc2;
    /// <summary>
    /// Set by Init to the Point label under whichever sub-object is active on that side.
    /// UpdatePoint depends on Init having run first.
    /// </summary>
    UILabel RedPointLabel;
    UILabel BluePointLabel;
    /// <summary>
    /// The Attack object under the player's own side, shown only when that side's points reach the
    /// maximum.
    /// </summary>
    GameObject CanAttack;

    GuildManager GuildManager
    {
        get { return GameManager.gameManager.GuildManager; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        AttributeList component = GetAttrList();
        var spList = component.m_lstSprite;
        var labelList = component.m_lstLabel;

        Red = component.m_lstGameObj[0].transform;
        Blue = component.m_lstGameObj[1].transform;
        RedCount = labelList[0];
        BlueCount = labelList[1];
        RedFlag = labelList[2];
        BlueFlag = labelList[3];
        // The first five sprites and first five buttons of the AttributeList are the flag slots.
        for (int i = 0; i < 5; ++i)
            FlagList.Add(spList[i]);
        Desc1 = labelList[4];
        Desc2 = labelList[5];
        for (int i = 0; i < 5; ++i)
            BtnList.Add(component.m_lstUIButton[i]);

        OnEnable();
    }

    public override void OnEnable()
    {
        // Init runs before the handlers are registered, so the cached labels exist before any
        // event can call UpdatePoint.
        Init();

        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleUpdateInfo, UpdatePoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateFlag);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleUpdateInfo, UpdatePoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateFlag);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 据点按钮
    /// </summary>
    /// <param name="go"></param>
    public void OnFlagBtnClick(GameObject go)
    {
        int nIndex = -1;
        // The button's name holds the flag index that UpdateFlag wrote. A non-numeric or
        // out-of-range name is ignored.
        if (int.TryParse(go.name, out nIndex) == false)
            return;
        if (nIndex < 0 || nIndex >= FlagList.Count)
            return;

        // Each flag has an x entry and a z entry in Tab_ClientConfig at consecutive ids starting
        // from 2009. For example, flag 3 reads ids 2015 and 2016.
        float x = (float)DataInstance<Tab_ClientConfig>.Instance.GetDataById(2009 + nIndex * 2).Param;
        float z = (float)DataInstance<Tab_ClientConfig>.Instance.GetDataById(2010 + nIndex * 2).Param;

        GameManager.gameManager.PlayerDataPool.MiniMapData.StartShiLiMoveTo(x, z);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void Init()
    {
        // Any player whose guild is not the red guild is handled as blue here.
        bool bMyGuild = GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.RedGuildGuid;
        Transform trans = Red.Find("MyGuild");
        if (trans != null)
        {
            trans.gameObject.SetActive(bMyGuild);
            if (bMyGuild)
                RedPointLabel = trans.Find("Point").GetComponent<UILabel>();
            Transform tTrans = trans.Find("Attack");
            if (tTrans != null)
            {
                tTrans.gameObject.SetActive(false);
                if (bMyGuild)
                    CanAttack = tTrans.gameObject;
            }
        }
        trans = Red.Find("Enemy");
        if (trans != null)
        {
            trans.gameObject.SetActive(!bMyGuild);
            if (!bMyGuild)
                RedPointLabel = trans.Find("Point").GetComponent<UILabel>();
        }

        // The blue side mirrors the red side with the condition inverted. Of the objects found,
        // one of MyGuild or Enemy is shown per side, and CanAttack comes from the player's own
        // side.
        trans = Blue.Find("MyGuild");
        if (trans != null)
        {
            trans.gameObject.SetActive(!bMyGuild);
            if (!bMyGuild)
                BluePointLabel = trans.Find("Point").GetComponent<UILabel>();
            Transform tTrans = trans.Find("Attack");
            if (tTrans != null)
            {
                tTrans.gameObject.SetActive(false);
                if (!bMyGuild)
                    CanAttack = tTrans.gameObject;
            }
        }
        trans = Blue.Find("Enemy");
        if (trans != null)
        {
            trans.gameObject.SetActive(bMyGuild);
            if (bMyGuild)
                BluePointLabel = trans.Find("Point").GetComponent<UILabel>();
        }

        UpdatePoint();
        UpdateFlag();

        UIManager.SetLabel(Desc1, StrDictionary.GetClientDictionaryString(14205));
        UIManager.SetLabel(Desc2, StrDictionary.GetClientDictionaryString(14206));
    }

    /// <summary>
    /// 据点刷新
    /// </summary>
    void UpdatePoint()
    {
        RedPointLabel.gameObject.SetActive(true);
        BluePointLabel.gameObject.SetActive(true);
        // The attack marker is reset on each update and shown again only when the player's own
        // side reaches MaxPoint; that side's point label is hidden at the same time. For example,
        // red at 10/10 hides the red label and shows the marker.
        CanAttack.SetActive(false);
        int nRedPoint = GuildManager.GuildBattle.RedPoint;
        int nBluePoint = GuildManager.GuildBattle.BluePoint;
        int nMaxPoint = GuildManager.GuildBattle.MaxPoint;
        UIManager.SetLabel(RedPointLabel, string.Format("{0}/{1}", nRedPoint.ToString(), nMaxPoint.ToString()));
        UIManager.SetLabel(BluePointLabel, string.Format("{0}/{1}", nBluePoint.ToString(), nMaxPoint.ToString()));

        if (GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.RedGuildGuid)
        {
            if (nRedPoint >= nMaxPoint)
            {
                RedPointLabel.gameObject.SetActive(false);
                CanAttack.SetActive(true);
            }
        }
        else
        {
            if (nBluePoint >= nMaxPoint)
            {
                BluePointLabel.gameObject.SetActive(false);
                CanAttack.SetActive(true);
            }
        }

        UIManager.SetLabel(RedCount, GuildManager.GuildBattle.RedPlayerCount.ToString());
        UIManager.SetLabel(BlueCount, GuildManager.GuildBattle.BluePlayerCount.ToString());
    }

    /// <summary>
    /// 据点数量刷新
    /// </summary>
    void UpdateFlag()
    {
        int nRedFlag = 0;
        int nBlueFlag = 0;
        GuildManager.GuildBattle.GetFlagCount(out nRedFlag, out nBlueFlag);

        UIManager.SetLabel(RedFlag, nRedFlag.ToString());
        UIManager.SetLabel(BlueFlag, nBlueFlag.ToString());

        // The camp defaults to red and switches to blue only when the player's guild matches the
        // blue guild id. The camp decides the mirrored slot order.
        EGuildBattleCamp camp = EGuildBattleCamp.GBCamp_Red;
        if (GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.BlueGuildGuid)
            camp = EGuildBattleCamp.GBCamp_Blue;

        for (int i = 0; i < FlagList.Count; ++i)
        {
            int nCamp = 0;
            // A flag with no entry in FlagCamp counts as camp 0.
            int nIndex = GetFlagIndex(i, camp);
            if (nIndex < GuildManager.GuildBattle.FlagCamp.Count)
                nCamp = GuildManager.GuildBattle.FlagCamp[nIndex];
            UIManager.SetSprite(FlagList[i], GetFlagSp(nCamp));
            FlagList[i].name = nIndex.ToString();
            BtnList[i].name = nIndex.ToString();
        }
        // Assigning onClick replaces any earlier handler, so repeated updates do not stack
        // listeners.
        for (int i = 0; i < 5; ++i)
            UIEventListener.Get(BtnList[i].gameObject).onClick = OnFlagBtnClick;
    }

    /// <summary>
    /// Maps a display slot to a flag index, mirrored by camp. Red sees slots 0-4 as flags 0,2,3,4,1
    /// and blue sees them as 1,4,3,2,0, so slot 2 is flag 3 for both. Slots outside 0-4 give 0.
    /// </summary>
    int GetFlagIndex(int nIndex, EGuildBattleCamp camp)
    {
        switch (nIndex)
        {
            case 0:
                return camp == EGuildBattleCamp.GBCamp_Red ? 0 : 1;
            case 1:
                return camp == EGuildBattleCamp.GBCamp_Red ? 2 : 4;
            case 2:
                return 3;
            case 3:
                return camp == EGuildBattleCamp.GBCamp_Red ? 4 : 2;
            case 4:
                return camp == EGuildBattleCamp.GBCamp_Red ? 1 : 0;
        }
        return 0;
    }

    /// <summary>
    /// Camp values 0-2 each pick their own sprite. Any other value falls back to the camp 0 sprite.
    /// </summary>
    string GetFlagSp(int camp)
    {
        switch (camp)
        {
            case 0:
                return "gb_flag_01";
            case 1:
                return "gb_flag_02";
            case 2:
                return "gb_flag_03";
        }
        return "gb_flag_01";
    }
}
