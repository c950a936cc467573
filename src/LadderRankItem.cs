/*
 * Fills one row of a ladder ranking list from a LadderPlayerUnit and, when the row is clicked,
 * sends a ladder-data request for that player. Awake resolves every widget by its fixed position
 * in the attribute list, so InitItem or InitXinRuiItem can only run after it. Both init paths
 * follow the same order: store the data and season, choose the rank badge, choose one background,
 * fill the labels, then recolor labels for ranks above 3. The paths differ in which optional rank
 * overrides the badge, how fight score is formatted, and which click handler and request Type they
 * use.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;

public class LadderRankItem : ComponentBase
{

    /// <summary>
    /// Rank text label, used only for ranks of 4 and above; the sprite below shows the badge
    /// otherwise.
    /// </summary>
    UILabel m_RankNum;
    UISprite m_RankNumIcon;
    UILabel m_NameLabel;
    UILabel m_VipLvl;
    UILabel m_MenPai;
    UILabel m_CombatPower;
    UILabel m_PlatformName;
    UILabel m_ServerName;
    UILabel m_LadderScore;
    /// <summary>
    /// Three row backgrounds: even rank, odd rank, and the local player's own row.
    /// </summary>
    GameObject m_BgIcon1;
    GameObject m_BgIcon2;
    GameObject m_BgIcon3;
    /// <summary>
    /// Highlight backgrounds for ranks 1, 2 and 3, plus a fourth used whenever the special rank
    /// override is present.
    /// </summary>
    GameObject m_Num1Icon;
    GameObject m_Num2Icon;
    GameObject m_Num3Icon;
    GameObject m_Num4Icon;
    UIButton m_ItemBtn;
    UISprite m_telvarelJieIcon;
    UISprite m_DaWanKaIcon;   
    /// <summary>
    /// Season id captured at init time and sent back in the click request.
    /// </summary>
    int m_SelectSeason;
    /// <summary>
    /// Row data kept so the click handlers can read the target player's GUID.
    /// </summary>
    LadderPlayerUnit m_Data;
    /// <summary>
    /// Medal sprite names indexed by rank minus one, so rank 1 maps to index 0.
    /// </summary>
    string[] m_NumIcons;
    /// <summary>
    /// Badge sprite shown by the XinRui path when the row has a positive solo rank.
    /// </summary>
    string m_XinRuiInHundredIcon;
    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// Clears the button's delegates so the handlers registered in InitInspector and InitXinRuiItem
    /// no longer point at this component, then drops the widget references.
    /// </summary>
    public override void OnDestroy()
    {
        m_ItemBtn.onClick.Clear();
        m_RankNum = null;
        m_RankNumIcon = null;
        m_NameLabel = null;
        m_VipLvl = null;
        m_MenPai = null;
        m_CombatPower = null;
        m_PlatformName = null;
        m_ServerName = null;
        m_LadderScore = null;    
        m_BgIcon1 = null;
        m_BgIcon2 = null;
        m_BgIcon3 = null;
        m_Num1Icon = null;
        m_Num2Icon = null;
        m_Num3Icon = null;
        m_Num4Icon = null;
      
        m_DaWanKaIcon = null;

    }

    void InitInspector()
    {
        // The GoList indices below must match the order of objects in the prefab's attribute list;
        // a reordered prefab binds the wrong widgets.
        m_NumIcons = new string[] { "paiming_01", "paiming_02", "paiming_03" };
        AttributeList AttrList = GetAttrList();
        List<GameObject> GoList = AttrList.m_lstGameObj;
        m_RankNum = GoList[0].GetComponent<UILabel>();
        m_RankNumIcon = GoList[1].GetComponent<UISprite>();
        m_NameLabel = GoList[2].GetComponent<UILabel>();
        m_VipLvl = GoList[3].GetComponent<UILabel>();
        m_MenPai = GoList[4].GetComponent<UILabel>();
        m_CombatPower = GoList[5].GetComponent<UILabel>();
        m_PlatformName = GoList[6].GetComponent<UILabel>();
        m_ServerName = GoList[7].GetComponent<UILabel>();
        m_LadderScore = GoList[8].GetComponent<UILabel>();
        m_BgIcon1 = GoList[9];
        m_BgIcon2 = GoList[10];
        m_BgIcon3 = GoList[11];
        m_Num1Icon = GoList[12];
        m_Num2Icon = GoList[13];
        m_Num3Icon = GoList[14];
        m_Num4Icon = GoList[15];
        m_telvarelJieIcon = GoList[16].GetComponent<UISprite>();
        m_DaWanKaIcon = GoList[17].GetComponent<UISprite>();

        // Registers the default handler; InitXinRuiItem replaces it, and InitItem does not touch
        // it, so the row keeps whichever handler was installed last.
        m_ItemBtn = AttrList.m_lstUIButton[0];
        m_ItemBtn.onClick.Add(new EventDelegate(ItemBtnOnClick));

        m_XinRuiInHundredIcon = "xinruibang_baiqiang";
    }

    public void InitItem(LadderPlayerUnit vData, int nIndex, int nSelectSeason)
    {
        m_Data = vData;
        int nRank = vData.Rank;
        // A missing or non-positive ZhongShenDian rank becomes -1, which the icon and background
        // methods treat as "no override".
        int nZhongShenDianRank = vData.ZhongShenDianRankSpecified && vData.ZhongShenDianRank > 0 ? vData.ZhongShenDianRank : -1;
        m_SelectSeason = nSelectSeason;
        InitRankIcon(nRank, nZhongShenDianRank);
        InitBg(nRank, nZhongShenDianRank, m_Data.CharGuid);

        // A VIP tag shifts the name 13 units right to make room for it; without VIP the name sits
        // at -368 and the tag is hidden.
        if (vData.VipLvl > 0)
        {
            m_NameLabel.transform.localPosition = new Vector3(-355, 0, 0);
            m_VipLvl.gameObject.SetActive(true);
            // Builds the tag from a pooled builder, returned to the pool right after ToString;
            // VipLvl 5 gives "V5".
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("V");
            sb.Append(vData.VipLvl);
            string strVipLvl = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_VipLvl.text = strVipLvl;
        }
        else
        {
            m_NameLabel.transform.localPosition = new Vector3(-368, 0, 0);
            m_VipLvl.gameObject.SetActive(false);
        }

        GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(m_DaWanKaIcon, vData.QQData);
        m_telvarelJieIcon.spriteName = UITool.GetTelvarelJieSprite(m_Data.TelvarelJie);
        m_NameLabel.text = m_Data.CharName;
        // The sect label is only written when the job table has an entry, so a missing entry
        // leaves the label's previous text.
        Tab_ChangeJobBase config = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_Data.MenpaiExtra);
        if (config != null)
        {
            m_MenPai.text = config.MenPaiName;
        }
        m_CombatPower.text = Utils.GetCombatString(m_Data.FightScore);
        m_PlatformName.text = m_Data.PlatformName;
        m_LadderScore.text = m_Data.LadderScore.ToString();
        // The server label shows one letter chosen at random from serverArr on every init,
        // formatted through dictionary entry 71308.
        int index = RandomHelper.Instance.Range(0, serverArr.Length);
        string strServer = serverArr[index];
        m_ServerName.text = StrDictionary.GetClientDictionaryString(71308, new object[] { strServer });

        // Runs last so it recolors labels already filled above.
        SetLabelColor(nRank);
    }

    /// <summary>
    /// Badge priority: the special rank's table icon at 60x60, else a medal sprite at 56x48 for
    /// ranks 1 to 3, else plain rank text with the sprite hidden.
    /// </summary>
    void InitRankIcon(int nRank, int nZhongShenDianRank)
    {
        m_RankNum.text = null;
        m_RankNumIcon.gameObject.SetActive(true);
        if (nZhongShenDianRank > 0)
        {
            Tab_ZhongShenDian tabZhongShenDian = GetZhongShenDianRank(nZhongShenDianRank);
            if (tabZhongShenDian != null)
            {
                UIManager.SetSprite(m_RankNumIcon, tabZhongShenDian.Icon);
                m_RankNumIcon.width = m_RankNumIcon.height = 60;
            }
        }
        else if (nRank < 4)
        {
            m_RankNumIcon.spriteName = m_NumIcons[nRank - 1];
            m_RankNumIcon.width = 56;
            m_RankNumIcon.height = 48;
        }
        else
        {
            m_RankNum.text = nRank.ToString();
            m_RankNumIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hides all seven backgrounds first so a reused row never shows two at once, then enables
    /// exactly one for the chosen case.
    /// </summary>
    void InitBg(int nRank, int nZhongShenDianRank, long lGuid)
    {
        m_BgIcon1.SetActive(false);
        m_BgIcon2.SetActive(false);
        m_BgIcon3.SetActive(false);
        m_Num1Icon.SetActive(false);
        m_Num2Icon.SetActive(false);
        m_Num3Icon.SetActive(false);
        m_Num4Icon.SetActive(false);
        if (nZhongShenDianRank > 0)
        {
            m_Num4Icon.SetActive(true);
        }
        else if (nRank < 4)
        {
            // A rank below 1 matches no case, leaving every background hidden.
            switch (nRank)
            {
                case 1:
                    m_Num1Icon.SetActive(true);
                    break;
                case 2:
                    m_Num2Icon.SetActive(true);
                    break;
                case 3:
                    m_Num3Icon.SetActive(true);
                    break;
            }
        }
        else
        {
            // From rank 4 on, the local player's row gets its own background regardless of parity.
            if (lGuid == ObjManager.Instance.MainPlayer.GUID)
            {
                m_BgIcon3.SetActive(true);
            }
            else
            {
                // Alternates row shading: rank 4 uses m_BgIcon1, rank 5 uses m_BgIcon2.
                if (nRank % 2 == 0)
                {
                    m_BgIcon1.SetActive(true);
                }
                else
                {
                    m_BgIcon2.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Walks the whole table and keeps the last entry, in list order, whose ID is at or below the
    /// rank; with IDs 1, 11, 51 and rank 20 it returns entry 11.
    /// </summary>
    Tab_ZhongShenDian GetZhongShenDianRank(int nRank)
    {
        Tab_ZhongShenDian zhongShenDian = null;
        Tab_ZhongShenDian tabLast = null;
        List<Tab_ZhongShenDian> listZhongShenDian = DataInstance<Tab_ZhongShenDian>.Instance.ListData;
        for (int nIndex = 0; nIndex < listZhongShenDian.Count; ++nIndex)
        {
            tabLast = listZhongShenDian[nIndex];
            if (listZhongShenDian[nIndex].ID <= nRank)
            {
                zhongShenDian = listZhongShenDian[nIndex];
            }
        }
        // If every ID exceeds the rank, falls back to the last entry in the list; an empty table
        // returns null, which InitRankIcon skips.
        if (zhongShenDian == null)
        {
            zhongShenDian = tabLast;
        }
        return zhongShenDian;
    }

    /// <summary>
    /// XinRui variant of InitItem: swaps in the XinRui click handler, uses the solo rank as the
    /// override, and shows fight score as a plain number instead of Utils.GetCombatString.
    /// </summary>
    public void InitXinRuiItem(LadderPlayerUnit vData, int nIndex, int nSelectSeason)
    {
        m_ItemBtn.onClick.Clear();
        m_ItemBtn.onClick.Add(new EventDelegate(XinRuiItemBtnOnClick));

        m_Data = vData;
        int nRank = vData.Rank;
        // A missing or non-positive solo rank becomes -1, meaning no override.
        int nSoloRank = vData.SoloRankSpecified && vData.SoloRank > 0 ? vData.SoloRank : -1;
        m_SelectSeason = nSelectSeason;
        InitXinRuiRankIcon(nRank, nSoloRank);
        InitXinRuiBg(nRank, nSoloRank, m_Data.CharGuid);

        if (vData.VipLvl > 0)
        {
            m_NameLabel.transform.localPosition = new Vector3(-355, 0, 0);
            m_VipLvl.gameObject.SetActive(true);
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("V");
            sb.Append(vData.VipLvl);
            string strVipLvl = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_VipLvl.text = strVipLvl;
        }
        else
        {
            m_NameLabel.transform.localPosition = new Vector3(-368, 0, 0);
            m_VipLvl.gameObject.SetActive(false);
        }

        m_telvarelJieIcon.spriteName = UITool.GetTelvarelJieSprite(m_Data.TelvarelJie);
        m_NameLabel.text = m_Data.CharName;
        Tab_ChangeJobBase config = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_Data.MenpaiExtra);
        if (config != null)
        {
            m_MenPai.text = config.MenPaiName;
        }
        m_CombatPower.text = m_Data.FightScore.ToString();
        m_PlatformName.text = m_Data.PlatformName;
        m_LadderScore.text = m_Data.LadderScore.ToString();
        int index = RandomHelper.Instance.Range(0, serverArr.Length);
        string strServer = serverArr[index];
        m_ServerName.text = StrDictionary.GetClientDictionaryString(71308, new object[] { strServer });

        SetLabelColor(nRank);
    }

    void InitXinRuiRankIcon(int nRank, int nSoloRank)
    {
        m_RankNum.text = null;
        m_RankNumIcon.gameObject.SetActive(true);
        // Any positive solo rank shows the same fixed badge, unlike the table lookup in
        // InitRankIcon.
        if (nSoloRank > 0)
        {
            UIManager.SetSprite(m_RankNumIcon, m_XinRuiInHundredIcon);
            m_RankNumIcon.width = m_RankNumIcon.height = 60;
        }
        else if (nRank < 4)
        {
            m_RankNumIcon.spriteName = m_NumIcons[nRank - 1];
            m_RankNumIcon.width = 56;
            m_RankNumIcon.height = 48;
        }
        else
        {
            m_RankNum.text = nRank.ToString();
            m_RankNumIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same background rules as InitBg, with the solo rank as the override.
    /// </summary>
    void InitXinRuiBg(int nRank, int nSoloRank, long lGuid)
    {
        m_BgIcon1.SetActive(false);
        m_BgIcon2.SetActive(false);
        m_BgIcon3.SetActive(false);
        m_Num1Icon.SetActive(false);
        m_Num2Icon.SetActive(false);
        m_Num3Icon.SetActive(false);
        m_Num4Icon.SetActive(false);
        if (nSoloRank > 0)
        {
            m_Num4Icon.SetActive(true);
        }
        else if (nRank < 4)
        {
            switch (nRank)
            {
                case 1:
                    m_Num1Icon.SetActive(true);
                    break;
                case 2:
                    m_Num2Icon.SetActive(true);
                    break;
                case 3:
                    m_Num3Icon.SetActive(true);
                    break;
            }
        }
        else
        {
            if (lGuid == ObjManager.Instance.MainPlayer.GUID)
            {
                m_BgIcon3.SetActive(true);
            }
            else
            {
                if (nRank % 2 == 0)
                {
                    m_BgIcon1.SetActive(true);
                }
                else
                {
                    m_BgIcon2.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Only rows ranked 4 and above get this color; ranks 1 to 3 keep their labels' existing color.
    /// </summary>
    void SetLabelColor(int nRank)
    {
        if (nRank > 3)
        {
            UIManager.SetLabelColor(m_MenPai, "[4E3831ff]");
            UIManager.SetLabelColor(m_CombatPower, "[4E3831ff]");
            UIManager.SetLabelColor(m_PlatformName, "[4E3831ff]");
            UIManager.SetLabelColor(m_ServerName, "[4E3831ff]");
            UIManager.SetLabelColor(m_LadderScore, "[4E3831ff]");
        }
    }

    string[] serverArr = new string[8] { "A", "B", "C", "D", "E", "F", "G", "H" };

    /// <summary>
    /// Plays the click sound and requests ladder data for this row's player and season with Type 1.
    /// </summary>
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CG_LadderData msg = new CG_LadderData();
        msg.LadderType = 6;
        msg.TargetGuid = m_Data.CharGuid;
        msg.SeasonId = m_SelectSeason;
        msg.Type = 1;
        NetworkSystem.Instance.SendMessage(msg);
    }
    /// <summary>
    /// Same request as ItemBtnOnClick, but with Type 3.
    /// </summary>
    public void XinRuiItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CG_LadderData msg = new CG_LadderData();
        msg.LadderType = 6;
        msg.TargetGuid = m_Data.CharGuid;
        msg.SeasonId = m_SelectSeason;
        msg.Type = 3;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
