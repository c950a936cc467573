/*
 * A ranking-list row: Awake binds its widgets from the attribute list, InitItem fills them from
 * one player record and its zero-based list position, and clicking the row sends a ladder-data
 * request for that record's player. InitItem needs the widgets bound by Awake, and the click
 * handler does nothing until InitItem has stored a record.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;


public class ZhanJiaRankItem : ComponentBase
{
    UILabel m_RankNum;
    UISprite m_RankIcon;
    UILabel m_VIPNum;
    UILabel m_NameLabel;
    UILabel m_MenpaiLabel;
    UISprite m_MenpaiIcon;
    UILabel m_ServerName;
    UILabel m_CombatPowerNum;
    UILabel m_TowerLabel;
    UISprite m_TelvarelJieIcon;
    private List<GameObject> m_Bgs;
    UISprite m_DaWanKaIcon;

    private Shark.SMDZhanJiaPlayerData m_Data;
    private string[] m_NumIcons;
    public override void Awake()
    {
        InitInspector();
    }
    public override void OnDestroy()
    {

    }

    private void InitInspector()
    {
        m_NumIcons = new string[3] { "paiming_01", "paiming_02", "paiming_03" };
        // Widgets are taken by fixed index within each attribute-list group, so these indices must
        // match the order set up on the prefab.
        AttributeList tAttrList = GetAttrList();
        m_RankNum = tAttrList.m_lstLabel[0];
        m_RankIcon = tAttrList.m_lstSprite[0];
        m_VIPNum = tAttrList.m_lstLabel[1];
        m_NameLabel = tAttrList.m_lstLabel[2];
        m_MenpaiLabel = tAttrList.m_lstLabel[3];
        m_MenpaiIcon = tAttrList.m_lstSprite[1];
        m_TelvarelJieIcon = tAttrList.m_lstSprite[2];
        m_DaWanKaIcon = tAttrList.m_lstSprite[3];
        m_ServerName = tAttrList.m_lstLabel[4];
        m_CombatPowerNum = tAttrList.m_lstLabel[5];
        m_TowerLabel = tAttrList.m_lstLabel[6];
        m_Bgs = new List<GameObject>();
        m_Bgs.Add(tAttrList.m_lstGameObj[0]);
        m_Bgs.Add(tAttrList.m_lstGameObj[1]);
        m_Bgs.Add(tAttrList.m_lstGameObj[2]);

        // Clicks on the row's first button go to ItemBtnOnClick, which reads whatever record
        // InitItem stored last.
        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    public void InitItem(Shark.SMDZhanJiaPlayerData vData,int nIndex,bool bMin=false)
    {
        m_Data = vData;
        // nIndex is zero-based, so index 0 shows "1"; from 1000 up, the text depends on a mission
        // data value instead of the position.
        if (nIndex < 1000)
        {
            m_RankNum.text = (nIndex + 1).ToString();
        }
        else
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.MDI_TowerInfinite) > 101000)
            {
                m_RankNum.text =  "1000+";
            }
            else
            {
                m_RankNum.text = StrDictionary.GetClientDictionaryString(1669185);
            }
        }

        // Only the first three positions get a rank sprite and a highlighted background, and bMin
        // turns both off. For example, index 1 builds "paiming_02" and shows only m_Bgs[1].
        if (nIndex <= 2 && !bMin)
        {
            m_RankIcon.gameObject.SetActive(true);
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("paiming_0");
            stringBuilder.Append(nIndex + 1);
            string iconName = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            m_RankIcon.spriteName = iconName;
           
            // Each background is set explicitly rather than only the chosen one, so a reused row
            // never keeps an earlier highlight.
            for (int i = 0; i < m_Bgs.Count; i++)
            {
                if (i == nIndex)
                {
                    m_Bgs[i].SetActive(true);
                }
                else
                {
                    m_Bgs[i].SetActive(false);
                }
            }
        }
        else
        {
            m_RankIcon.gameObject.SetActive(false);
            for (int i = 0; i < m_Bgs.Count; i++)
            {
                m_Bgs[i].SetActive(false);
            }
        }
       
        // A VipLvl of 5 becomes "V5". Zero or below clears the label.
        if (vData.VipLvl > 0)
        {
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("V");
            stringBuilder.Append(vData.VipLvl);
            string vipLevel = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            m_VIPNum.text = vipLevel;
        }
        else
        {
            m_VIPNum.text = string.Empty;
        }
        
        m_NameLabel.text = vData.char_name;
        Shark.Tab_ChangeJobBase tplayerTableInfo = Shark.DataInstance<Shark.Tab_ChangeJobBase>.Instance.GetDataById(vData.ChangeJobId);
        // If no table row matches ChangeJobId, the sect label and icon keep whatever they showed
        // before.
        if (tplayerTableInfo != null)
        {
            m_MenpaiLabel.text = tplayerTableInfo.MenPaiName;
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("role_0");
            // Integer division picks the icon, so a ChangeJobId of 23 gives "role_02".
            stringBuilder.Append(vData.ChangeJobId / 10);
            string sIcon = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            m_MenpaiIcon.spriteName = sIcon;
        }
        m_ServerName.text = vData.World;
        m_CombatPowerNum.text = Utils.GetCombatString(vData.FightPower);
        m_TelvarelJieIcon.spriteName = UITool.GetTelvarelJieSprite(vData.WingId);
       
        GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(m_DaWanKaIcon, vData.QQData);
        // Only TowerLevel modulo 1000 is shown, so 1025 displays as 25.
        m_TowerLabel.text = StrDictionary.GetClientDictionaryString(1160067, vData.TowerLevel % 1000);
    }
    public void ItemBtnOnClick()
    {
        // m_Data is null until InitItem has run, so an early click sends nothing.
        if (m_Data != null)
        {
            Shark.CG_ZhanJiaLadderData tSend = new Shark.CG_ZhanJiaLadderData();
            tSend.TargetGuid = m_Data.charguid;
            Shark.NetworkSystem.Instance.SendMessage(tSend);
        }
    }
}
