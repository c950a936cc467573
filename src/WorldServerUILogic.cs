/*
 * Fills the world server page with one slot per child of a root object for the other servers, a
 * highlighted entry for the player's own server and a label with its next match time. Awake binds
 * the inspector objects, then copies the server list from the player data pool. It sorts all world
 * ids to choose icons, pulls the own server out of the copy and fills the remaining slots in list
 * order. The buttons either request travel to the boss map after level and scene checks, or ask to
 * return home.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System;

public class WorldServerUILogic : ComponentBase
{
    private OtherWorldItem m_MyRankItem;
    private OtherWorldItem m_MyNoRankItem;
    private GameObject m_WorldServerRoot;
    private UILabel m_NextMatchTime;
    private List<int> m_ServerIdList;
    private string[] m_ServerIcons =
    {
        "WorldServer_00",
        "WorldServer_01",
        "WorldServer_02",
        "WorldServer_03",
        "WorldServer_04",
        "WorldServer_05",
        "WorldServer_06",
        "WorldServer_07",
        "WorldServer_08"
    };

    public void InitIspector()
    {
        var gb = GetAttrList().m_lstGameObj;
        var ub = GetAttrList().m_lstUIButton;

        // gb and ub are read in a fixed order: two own-server items, the slot root and the time
        // label, then the travel and return buttons.
        m_MyRankItem = CheckAndAddComp<OtherWorldItem>(gb[0]);
        m_MyNoRankItem = CheckAndAddComp<OtherWorldItem>(gb[1]);
        m_WorldServerRoot = gb[2];
        m_NextMatchTime = gb[3].GetComponent<UILabel>();
        ub[0].onClick.Add(new EventDelegate(DaoBtnOnClick));
        ub[1].onClick.Add(new EventDelegate(GoBackBtnOnClick));

        for (int i=0; i < m_WorldServerRoot.transform.childCount; i++)
        {
            CheckAndAddComp<OtherWorldItem>(m_WorldServerRoot.transform.GetChild(i).gameObject);
        }
    }
    
    public override void Awake()
    {
        InitIspector();
        // The id list must exist before InitWorldServerList runs, because that method appends to
        // it.
        m_ServerIdList = new List<int>();


        InitWorldServerList();
    }
    public override void OnDestroy()
    {

        m_MyRankItem = null;
        m_MyNoRankItem = null;
        m_WorldServerRoot = null;
        m_NextMatchTime = null;
        m_ServerIdList.Clear();
        
    }
    private void InitWorldServerList()
    {
        // The server list is copied because CheckMySelf removes an entry from it, which would
        // otherwise change the pool's own list.
        List<WorldServerInfo> vList = new List<WorldServerInfo>();
        vList.AddRange(GameManager.gameManager.PlayerDataPool.OtherWorldData.WorldServerList);
        if (vList.Count == 0)
        {
            InitNullData();
            LogModule.ErrorLog("數據有問題");
            return;
        }
        for (int i =0;i<vList.Count;i++)
        {
            m_ServerIdList.Add(vList[i].WorldId);
        }
        // Ids are sorted ascending before the own server is removed, so icon indices count every
        // server. For ids 7, 3 and 5 the sorted list is 3, 5, 7, and id 5 gets WorldServer_01.
        m_ServerIdList.Sort((left, right) => left - right);
        CheckMySelf(vList);
        for (int i = 0; i < m_WorldServerRoot.transform.childCount; i++)
        {
            var logic = CheckAndAddComp<OtherWorldItem>(m_WorldServerRoot.transform.GetChild(i).gameObject);
            // Slots past the remaining servers get no data. Their icon comes from GetServerIcon(i
            // + 1), which gives the icon at position i + 1 unless i + 1 is itself a listed id, in
            // which case that id's sorted position is used.
            if(i< vList.Count)
            {
                logic.IniteItem(vList[i], GetServerIcon(vList[i].WorldId));
            }
            else
            {
                logic.IniteItem(null, GetServerIcon(i + 1));
            }
        }
    }

    private void InitNullData()
    {
        for (int i = 0; i < m_WorldServerRoot.transform.childCount; i++)
        {
            var logic = CheckAndAddComp<OtherWorldItem>(m_WorldServerRoot.transform.GetChild(i).gameObject);
           
            // Icons are taken by position here, and both own-server items use the last icon in the
            // array.
            logic.IniteItem(null, m_ServerIcons[i]);
        }
        m_MyRankItem.IniteItem(null, m_ServerIcons[8]);
        m_MyNoRankItem.IniteItem(null, m_ServerIcons[8]);

    }
    

    private string GetServerIcon(int nId)
    {
        // A listed id maps to its position in the sorted id list; any other value is used directly
        // as an icon index.
        if (m_ServerIdList.Contains(nId))
        {
            for (int i = 0; i < m_ServerIdList.Count; i++)
            {
                if (m_ServerIdList[i] == nId)
                {
                    return m_ServerIcons[i];
                }
            }
        }
        else
        {
            return m_ServerIcons[nId];
        }
        return string.Empty;
    }

    private void CheckMySelf(List<WorldServerInfo> vList)
    {
        // If no entry's InternalIp matches the configured one, nIndex stays 0 and the first server
        // is treated as the player's own.
        int nIndex = 0;
        for(int i = 0; i < vList.Count; i++)
        {
            if (vList[i].InternalIp == GameManager.gameManager.ServerCfg.InternalServerIp)
            {
                nIndex = i;
                break;
            }
        }
        var info = vList[nIndex];
        // Removing the own entry leaves only the other servers for the slots filled afterwards.
        vList.RemoveAt(nIndex);
        // A RankNum below 3 shows the ranked item and hides the other item; otherwise the reverse
        // happens, so exactly one of them is visible.
        if(info.RankNum < 3)
        {
            m_MyRankItem.gameObject.SetActive(true);
            m_MyNoRankItem.gameObject.SetActive(false);
            m_MyRankItem.IniteItem(info, GetServerIcon(info.WorldId));
        }
        else
        {
            m_MyRankItem.gameObject.SetActive(false);
            m_MyNoRankItem.gameObject.SetActive(true);
            m_MyNoRankItem.IniteItem(info, GetServerIcon(info.WorldId));
        }

        if(info.NextMatchTime > 0)
        {
            // NextMatchTime is split by decimal division into the part above the last six digits
            // and then three two-digit groups, each padded to two digits. For 12051430 this gives
            // 12, 05, 14 and 30. The text is built as 12, a dictionary text, 05, another
            // dictionary text, 14, a colon and 30.
            int nHour = info.NextMatchTime / 1000000;
            int nMonth = (info.NextMatchTime % 1000000) / 10000;
            int nDay = (info.NextMatchTime % 10000) / 100;
            int nSecond = (info.NextMatchTime % 100);
            var builder = MyStrBuilder.Get();
            if (nHour < 10)
                builder.Append("0");
            builder.Append(nHour);
            builder.Append(StrDictionary.GetClientDictionaryString(1662041));
            if (nMonth < 10)
                builder.Append("0");
            builder.Append(nMonth);
            builder.Append(StrDictionary.GetClientDictionaryString(1663083));
            if (nDay < 10)
                builder.Append("0");
            builder.Append(nDay);
            builder.Append(":");
            if (nSecond < 10)
                builder.Append("0");
            builder.Append(nSecond);
            string vStr = builder.ToString();
            MyStrBuilder.Recycle(builder);
            m_NextMatchTime.text = vStr;
        }
        else
        {
            //这种情况就是配错了
            LogModule.ErrorLog("這種情況就是配錯了");
        }
    }
    public void DaoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CEventManager.Instance.FireEvent(EEventType.Event_FinishProgressBar);
        // The checks run in order. A level below 351 stops with a tip. Being in the other world
        // shows one of two tips, depending on whether RunningScene is 999. Only otherwise is the
        // boss config looked up and the travel request sent.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 351)
        {
            MessageTipManager.ShowTips(1135);
        }
        else 
        {
            if(Utils.IsInOtherWorld(false))
            {
                if(GameManager.gameManager.RunningScene == 999)
                {
                    MessageTipManager.ShowTips(99112);
                }
                else
                {
                    MessageTipManager.ShowTips(46318);
                }
            }
            else
            {
                Tab_WorldBoss bossCfg = DataInstance<Tab_WorldBoss>.Instance.GetDataById(899);
                if (bossCfg == null)
                    return;

                int curCopyLayer = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
                // Travel is blocked only when the player is away from the boss scene or inside an
                // instance and the current scene's type is 2. If boss config 899 is missing,
                // nothing is sent.
                if (bossCfg.SceneID != curCopyLayer || GameManager.gameManager.PlayerDataPool.CurSceneInstId > 0)
                {
                    Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(curCopyLayer);
                    if (sceneData.Type == 2)
                    {
                        MessageTipManager.ShowTips(10204);
                        return;
                    }
                }

                CG_GoToWanMoDao vMsg = new CG_GoToWanMoDao();
                vMsg.Type = 0;
                vMsg.BossId = 899;
                NetworkSystem.Instance.SendMessage(vMsg);
            }

        }
    }

    public void LeaveTeamAndGoCopyScene()
    {
        // Unlike DaoBtnOnClick, this method sends the same travel request right after asking to
        // leave the team, with none of the level or scene checks.
        GameManager.gameManager.TeamManager.RequestQuitTeam(ObjManager.Instance.MainPlayer.GUID);
        CG_GoToWanMoDao vMsg = new CG_GoToWanMoDao();
        vMsg.Type = 0;
        vMsg.BossId = 899;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    public void GoBackBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // When Utils.CanGoBack returns false, only the click sound plays.
        if (Utils.CanGoBack())
        {
            //回到自己的服务器
            CG_OptOnCSEnd askMsg = new CG_OptOnCSEnd();
            NetworkSystem.Instance.SendMessage(askMsg);
        }
    }

    public void ServerBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }
}
