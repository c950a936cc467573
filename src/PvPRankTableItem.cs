/*
 * A ranking table row that, in Awake, fetches its labels, background objects and sprites from
 * child objects found by fixed names. Public properties expose each reference, so code that fills
 * the row can read or replace them.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;
using Shark;

public class PvPRankTableItem : ComponentBase
{
    /// <summary>
    /// All of these references start null and are set only in Awake, so reading a property before
    /// Awake has run returns null.
    /// </summary>
    private UILabel m_orderNoLabel;
    private UILabel m_roleNameLabel;
    private UILabel m_succRateLabel;
    private UILabel m_scoreLabel;
    private GameObject m_bg1;
    private GameObject m_bg2;
    private UISprite m_rankIcon;
    private UISprite m_rankBg;

    public UILabel OrderNoLabel
    {
        get { return m_orderNoLabel; }
        set { m_orderNoLabel = value; }
    }

    public UILabel RoleNameLabel
    {
        get { return m_roleNameLabel; }
        set { m_roleNameLabel = value; }
    }

    public UILabel SuccRateLabel
    {
        get { return m_succRateLabel; }
        set { m_succRateLabel = value; }
    }

    public UILabel ScoreLabel
    {
        get { return m_scoreLabel; }
        set { m_scoreLabel = value; }
    }

    public GameObject Bg1
    {
        get { return m_bg1; }
        set { m_bg1 = value; }
    }

    public GameObject Bg2
    {
        get { return m_bg2; }
        set { m_bg2 = value; }
    }

    public UISprite RankIcon
    {
        get { return m_rankIcon; }
        set { m_rankIcon = value; }
    }

    public UISprite RankBg
    {
        get { return m_rankBg; }
        set { m_rankBg = value; }
    }

    private UISprite m_RealmSp;
    public UISprite RealmSp
    {
        get { return m_RealmSp; }
        set { m_RealmSp = value; }
    }

    private UILabel m_VipLevel;
    public UILabel VipLevel
    {
        get { return m_VipLevel; }
        set { m_VipLevel = value; }
    }

    /// <summary>
    /// transform.Find without a path looks only at direct children and returns null for a missing
    /// name. Every name here, including Realm and VIP, must therefore exist under this object, or
    /// the chained call throws and the remaining lookups are skipped.
    /// </summary>
    public override void Awake()
    {
        m_orderNoLabel = transform.Find("RankingLabel").GetComponent<UILabel>();
        m_roleNameLabel = transform.Find("RoleNameLabel").GetComponent<UILabel>();
        m_succRateLabel = transform.Find("SuccRateLabel").GetComponent<UILabel>();
        m_scoreLabel = transform.Find("ScoreLabel").GetComponent<UILabel>();

        m_bg1 = transform.Find("Bg1").gameObject;
        m_bg2 = transform.Find("Bg2").gameObject;

        m_rankIcon = transform.Find("RankIcon").GetComponent<UISprite>();
        m_rankBg = transform.Find("RankBg").GetComponent<UISprite>();

        m_RealmSp = transform.Find("Realm").GetComponent<UISprite>();

        m_VipLevel = transform.Find("VIP").GetComponent<UILabel>();
    }
}
