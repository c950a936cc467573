/*
 * Keeps the player's card state in per-card dictionaries keyed by card id, filled one card at a
 * time by SetCardInfo and read through getters that answer 0 for any card not stored. A card's
 * quality comes from whether it has a card row plus its break count. That quality is then turned
 * into sprite, frame and colour-tag strings by clamped lookups into the static name arrays. The
 * red-point checks combine these reads: a card is flagged when it has copies but is not active, or
 * when it has more than one copy and is below MaxCardLevel. CleanUp empties the dictionaries, sets
 * and reward lists and resets the shop and star-picture navigation fields.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's card collection: for each card (Tab_CardBase id) how many are owned, its level
/// and level row, its combat power and whether it is active; the JiBan (card bond) levels, the
/// lit star pictures, the card score and the reward lists. Quality grows with the card's breaks. Red points show where something can be done.
/// </summary>
public class CardGameData
{
    /// <summary>
    /// The values match the indexes of the name arrays below, so casting a quality to int indexes
    /// them directly.
    /// </summary>
    public enum eCardQuanlity
    {
        NONE = 0,
        BLUE = 1,
        PURPLE = 2,
        ORANGE = 3,
        GOLD = 4,
        RED = 5,
    }

    public enum eGoToCardShopType
    {
        None = 0,
        FromCardTab,
        FromStarPictureTab,
    }

    /// <summary>Frame and icon sprite names by quality (index = eCardQuanlity).</summary>
    public static string[] m_qualityLevelResName = { "Card_Quality0", "Card_Quality1", "Card_Quality2", "Card_Quality3", "Card_Quality4", "Card_Quality5" };
    public static string[] m_qualityIconResName = { "Card_QualityIcon0", "Card_QualityIcon1", "Card_QualityIcon2", "Card_QualityIcon3", "Card_QualityIcon4", "Card_QualityIcon5" };
    private static string[] s_QualityFrameName = { "Card_Frame0", "Card_Frame1", "Card_Frame2", "Card_Frame3", "Card_Frame4", "Card_Frame5" };
    /// <summary>
    /// NGUI colour tags, one per quality; GetCardNameAndQualityColor closes each with [-].
    /// </summary>
    private static string[] s_QualityColor = { "[FFFFFF]", "[3D9DFF]", "[C74BFF]", "[FF8A00]", "[FFD800]", "[FF3C3C]" };

    /// <summary>
    /// Cards at or above this level count as maxed and stop raising level red points.
    /// </summary>
    public const int MaxCardLevel = 100;

    private Dictionary<int, int> m_CardCount = new Dictionary<int, int>();
    private Dictionary<int, int> m_CardLevel = new Dictionary<int, int>();
    private Dictionary<int, int> m_CardLevelId = new Dictionary<int, int>();
    private Dictionary<int, int> m_CardCombat = new Dictionary<int, int>();
    /// <summary>
    /// Break counts; each break adds one quality step in GetCardQuality.
    /// </summary>
    private Dictionary<int, int> m_CardBreak = new Dictionary<int, int>();
    private HashSet<int> m_ActiveCards = new HashSet<int>();
    private Dictionary<int, int> m_JiBanLevel = new Dictionary<int, int>();
    private HashSet<int> m_LightenedPictures = new HashSet<int>();

    public int CardScore = 0;
    public int CardRankStatu = 0;
    public bool NoMoreWarningYunaBaoConsume = false;
    public eGoToCardShopType GoToCardShopType = eGoToCardShopType.None;
    public int OpenPanelForStarPictureId = -1;
    public bool ShouldOpenPanel = false;
    public List<int> m_AlreadyGetRewardList = new List<int>();
    public List<int> m_CardFlopRewardIdList = new List<int>();

    public void CleanUp()
    {
        m_CardCount.Clear();
        m_CardLevel.Clear();
        m_CardLevelId.Clear();
        m_CardCombat.Clear();
        m_CardBreak.Clear();
        m_ActiveCards.Clear();
        m_JiBanLevel.Clear();
        m_LightenedPictures.Clear();
        CardScore = 0;
        CardRankStatu = 0;
        GoToCardShopType = eGoToCardShopType.None;
        OpenPanelForStarPictureId = -1;
        ShouldOpenPanel = false;
        m_AlreadyGetRewardList.Clear();
        m_CardFlopRewardIdList.Clear();
    }

    /// <summary>Per frame: a star picture waiting to be opened is opened once.</summary>
    public void Update()
    {
        // The request flag is cleared only when no picture id is set; with an id set it stays on
        // for its reader.
        if (ShouldOpenPanel && OpenPanelForStarPictureId < 0)
        {
            ShouldOpenPanel = false;
        }
    }

    public void SetCardInfo(int nCardId, int nCount, int nLevel, int nLevelId, int nBreak, int nCombat, bool bActive)
    {
        m_CardCount[nCardId] = nCount;
        m_CardLevel[nCardId] = nLevel;
        m_CardLevelId[nCardId] = nLevelId;
        m_CardBreak[nCardId] = nBreak;
        m_CardCombat[nCardId] = nCombat;
        // Membership is replaced on every call, so a false here removes a card that was active
        // before.
        if (bActive) m_ActiveCards.Add(nCardId); else m_ActiveCards.Remove(nCardId);
    }

    public void SetJiBanLevel(int nJiBanId, int nLevel) { m_JiBanLevel[nJiBanId] = nLevel; }

    /// <summary>Keeps the new score; LastCardScoreAdd is what was gained, for a tip unless bNoTip.</summary>
    public void UpdateCardScore(int nScore, bool bNoTip)
    {
        // This is worked out before CardScore is overwritten. For example, going from 120 to 150
        // gives 30, while bNoTip gives 0.
        LastCardScoreAdd = bNoTip ? 0 : nScore - CardScore;
        CardScore = nScore;
    }

    public int LastCardScoreAdd = 0;

    private static int Get(Dictionary<int, int> dict, int key)
    {
        int v;
        // Missing keys read as 0, so an unknown card counts as unowned, level 0 and not maxed.
        return dict.TryGetValue(key, out v) ? v : 0;
    }

    public int GetCardCount(int nCardId) { return Get(m_CardCount, nCardId); }
    public int GetCardLevel(int nCardId) { return Get(m_CardLevel, nCardId); }
    public int GetCardLevelId(int nCardId) { return Get(m_CardLevelId, nCardId); }
    public int GetCardCombatByID(int nCardId) { return Get(m_CardCombat, nCardId); }
    public int GetJiBanLevel(int nJiBanId) { return Get(m_JiBanLevel, nJiBanId); }
    public bool IsCardMaxLevel(int nCardId) { return GetCardLevel(nCardId) >= MaxCardLevel; }
    public bool IsLightened(int nPictureId) { return m_LightenedPictures.Contains(nPictureId); }
    public bool CanCardActive(int nCardId) { return !m_ActiveCards.Contains(nCardId) && GetCardCount(nCardId) > 0; }

    /// <summary>
    /// A known card starts at blue and gains one quality for each break, up to red.
    /// </summary>
    public eCardQuanlity GetCardQuality(int nCardId)
    {
        Tab_CardBase tab = DataInstance<Tab_CardBase>.Instance.GetDataById(nCardId);
        // A card with a row and 2 breaks gives 1 + 2 = 3, orange; 7 breaks give 8, which is
        // clamped to red. A card with no row starts from NONE.
        int q = (tab != null ? (int)eCardQuanlity.BLUE : (int)eCardQuanlity.NONE) + Get(m_CardBreak, nCardId);
        if (q > (int)eCardQuanlity.RED) q = (int)eCardQuanlity.RED;
        return (eCardQuanlity)q;
    }

    /// <summary>A bond's quality: its level, as a card quality.</summary>
    public int GetJiBanQuality(int nJiBanId)
    {
        int q = GetJiBanLevel(nJiBanId);
        // Only the top is clamped: a stored level of 7 reads as red.
        return q > (int)eCardQuanlity.RED ? (int)eCardQuanlity.RED : q;
    }

    public string GetCardNameAndQualityColor(int nQuality, string strName)
    {
        // Out-of-range qualities are pinned to the ends: -3 uses the first tag and 9 the last.
        int q = nQuality < 0 ? 0 : (nQuality >= s_QualityColor.Length ? s_QualityColor.Length - 1 : nQuality);
        return s_QualityColor[q] + strName + "[-]";
    }

    public string GetCardQualitySprite(int nQuality)
    {
        int q = nQuality < 0 ? 0 : (nQuality >= m_qualityIconResName.Length ? m_qualityIconResName.Length - 1 : nQuality);
        return m_qualityIconResName[q];
    }

    public static string GetQualityFrameName(int nQuality)
    {
        int q = nQuality < 0 ? 0 : (nQuality >= s_QualityFrameName.Length ? s_QualityFrameName.Length - 1 : nQuality);
        return s_QualityFrameName[q];
    }

    /// <summary>True when the card is one the star picture still needs to be lit.</summary>
    public bool IsCardNowNeedForLightenStarPicture(int nPictureId, int nCardId)
    {
        return !IsLightened(nPictureId) && GetCardCount(nCardId) > 0;
    }

    public bool IsCardNowNeedForLightenStarPicture(Tab_StarmapBase picture, int nCardId)
    {
        return picture != null && IsCardNowNeedForLightenStarPicture(picture.ID, nCardId);
    }

    public bool CheckCardRedPointById(int nCardId)
    {
        // Two copies at level 50 raise the point. The same two copies at level 100 raise it only
        // if the card can still be activated.
        return CanCardActive(nCardId) || (!IsCardMaxLevel(nCardId) && GetCardCount(nCardId) > 1);
    }

    public bool CheckCardLevelRed()
    {
        foreach (var pair in m_CardCount)
        {
            if (pair.Value > 1 && !IsCardMaxLevel(pair.Key)) return true;
        }
        return false;
    }

    public bool IsJiBanCanLevelUp()
    {
        // Needs at least one stored bond level and any card with spare copies below max level. The
        // bond's own cards are not checked.
        return m_JiBanLevel.Count > 0 && CheckCardLevelRed();
    }

    public bool CheckCardBtnHint()
    {
        // Each stored card is checked for activation first; the level-up check runs only when none
        // can be activated.
        foreach (var id in m_CardCount.Keys)
        {
            if (CanCardActive(id)) return true;
        }
        return CheckCardLevelRed();
    }
}
