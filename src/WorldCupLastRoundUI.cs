/*
 * Shows the last match from WorldCupData.LastMatchData: flags and names looked up in the country
 * table, both scores, the player's point change, and win or draw markers. Start fills it once;
 * with no data the labels stay as authored.
 */
using Shark;
using UnityEngine;

//一文钱欧洲杯玩法, 上一场比赛结果
public class WorldCupLastRoundUI : ComponentBase
{
    private UILabel m_Name1;
    private UILabel m_Name2;
    private UILabel m_Score1;
    private UILabel m_Score2;

    private UILabel m_PointChange;

    private UISprite m_Flag1;
    private UISprite m_Flag2;

    private UISprite m_LeftWin;
    private UISprite m_RightWin;
    private UISprite m_PingJu1;
    private UISprite m_PingJu2;

    private int m_Team1Id;
    private int m_Team2Id;
    private int m_Team1Score;
    private int m_Team2Score;
    private int m_Point;

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// Label slots 0 to 4 are names, scores and point change; sprite slots 0 and 1 are flags, 2 and
    /// 3 win markers, 4 and 5 draw markers.
    /// </summary>
    void InitInspector()
    {
        AttributeList attr = transform.GetComponent<AttributeList>();
        var gos = attr.m_lstGameObj;
        var lbs = attr.m_lstLabel;
        var sgs = attr.m_lstSprite;
        var txs = attr.m_lstTexture;
        var btns = attr.m_lstUIButton;

        m_Name1 = lbs[0];
        m_Name2 = lbs[1];
        m_Score1 = lbs[2];
        m_Score2 = lbs[3];
        m_PointChange = lbs[4];

        m_Flag1 = sgs[0];
        m_Flag2 = sgs[1];

        m_LeftWin = sgs[2];
        m_RightWin = sgs[3];
        m_PingJu1 = sgs[4];
        m_PingJu2 = sgs[5];
    }

    void Start()
    {
        SetPanelContent();
    }

    void SetPanelContent()
    {
        GCLastMatchData lastMatchData = GameManager.gameManager.PlayerDataPool.WorldCupData.LastMatchData;

        if (lastMatchData == null)
            return;

        m_Team1Id = lastMatchData.Team1Id;
        m_Team2Id = lastMatchData.Team2Id;
        m_Team1Score = lastMatchData.Team1Goal;
        m_Team2Score = lastMatchData.Team2Goal;
        m_Point = lastMatchData.Point;

        m_Flag1.spriteName = GetFlag(m_Team1Id);
        m_Flag2.spriteName = GetFlag(m_Team2Id);
        m_Name1.text = GetCountryName(m_Team1Id);
        m_Name2.text = GetCountryName(m_Team2Id);
        m_Score1.text = m_Team1Score.ToString();
        m_Score2.text = m_Team2Score.ToString();

        // Positive points show as "+5" in green and negative ones as "-5" in red via the absolute
        // value. Zero shows string 1663042 and leaves the label colour unchanged.
        if (m_Point > 0)
        {
            m_PointChange.text = string.Format("+{0}", m_Point);
            m_PointChange.color = Color.green;
        }
        else if(m_Point < 0)
        {
            m_PointChange.text = string.Format("-{0}", Mathf.Abs(m_Point));
            m_PointChange.color = Color.red;
        }
        else
        {
            m_PointChange.text = StrDictionary.GetClientDictionaryString(1663042);
        }

        SetStateSprite(m_Team1Score, m_Team2Score);
    }

    void SetStateSprite(int team1Score, int team2Score)
    {
        // All four markers are hidden first, so only the outcome's markers remain: one side's win
        // marker, or both draw markers when the scores are equal.
        m_LeftWin.gameObject.SetActive(false);
        m_RightWin.gameObject.SetActive(false);
        m_PingJu1.gameObject.SetActive(false);
        m_PingJu2.gameObject.SetActive(false);

        if (team1Score > team2Score)
        {
            m_LeftWin.gameObject.SetActive(true);
        }
        else if (team1Score < team2Score)
        {
            m_RightWin.gameObject.SetActive(true);
        }
        else
        {
            m_PingJu1.gameObject.SetActive(true);
            m_PingJu2.gameObject.SetActive(true);
        }
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.WorldCupLastWeekUI);
    }

    /// <summary>
    /// An id with no table row gives an empty sprite name; GetCountryName does the same for names.
    /// </summary>
    string GetFlag(int id)
    {
        string flag = "";
        var row = Shark.DataInstance<Tab_WorldCupCountry>.Instance.GetDataById(id);
        if (row != null)
        {
            flag = row.Icon;
        }
        return flag;
    }

    string GetCountryName(int id)
    {
        string flag = "";
        var row = Shark.DataInstance<Tab_WorldCupCountry>.Instance.GetDataById(id);
        if (row != null)
        {
            flag = row.Name;
        }
        return flag;
    }
}
