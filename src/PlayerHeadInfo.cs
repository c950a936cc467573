/*
 * Keeps the labels and icons of a player's head board up to date. Awake looks up each child by
 * name once, and every text update goes through Show, which hides a label whose text is null or
 * empty, so writing "" clears a line. A child that is missing leaves its field null, and every
 * method then skips it.
 */
using Shark;
using UnityEngine;

/// <summary>
/// The board over a player's head: name, partner, guild, title, realm step and the chicken-game
/// and QQ marks. m_BillBoard keeps it over the player's head.
/// </summary>
public class PlayerHeadInfo : ComponentBase
{
    public BillBoard m_BillBoard;

    private UILabel m_PartnerLabel;
    private UILabel m_GuildLabel;
    private UILabel m_TitleLabel;
    private UILabel m_TelvarelLabel;
    private UILabel m_ChiJiRankLabel;
    private GameObject m_ChiJiIcon;
    private UISprite m_DaWanKaIcon;

    public override void Awake()
    {
        m_BillBoard = gameObject.GetComponent<BillBoard>();
        m_PartnerLabel = FindComp<UILabel>("Partner");
        m_GuildLabel = FindComp<UILabel>("GuildName");
        m_TitleLabel = FindComp<UILabel>("Title");
        m_TelvarelLabel = FindComp<UILabel>("TelvarelJie");
        m_ChiJiRankLabel = FindComp<UILabel>("ChiJiRank");
        Transform icon = transform.Find("ChiJiIcon");
        m_ChiJiIcon = icon != null ? icon.gameObject : null;
        m_DaWanKaIcon = FindComp<UISprite>("DaWanKaIcon");
    }

    private T FindComp<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        // Gives null when the child is missing or has no component of type T.
        return t != null ? t.GetComponent<T>() : null;
    }

    /// <summary>
    /// Text and visibility move together: "Lv" shows the label with that text, while "" or null
    /// hides it. A null label is ignored.
    /// </summary>
    private static void Show(UILabel label, string text)
    {
        if (label != null)
        {
            label.text = text;
            label.gameObject.SetActive(!string.IsNullOrEmpty(text));
        }
    }

    public void ClearPartner()
    {
        Show(m_PartnerLabel, "");
    }

    public void UpdatePartner(string partnerName, bool bShow)
    {
        Show(m_PartnerLabel, bShow ? partnerName : "");
    }

    /// <summary>
    /// A player in another world (cross server) shows the server's name with the guild.
    /// Returns whether the guild line shows anything (callers place the partner line by it).
    /// </summary>
    public bool UpdateGuildName(string guildName, int position, string serverName, bool isInOtherWorld)
    {
        // For example, guild "A" on server "S" gives "S A" when in another world and "A" at home.
        // With no guild it gives "S" in another world, and at home the line is hidden and the
        // method returns false.
        string text;
        if (string.IsNullOrEmpty(guildName))
        {
            text = isInOtherWorld ? serverName : "";
        }
        else
        {
            text = isInOtherWorld ? serverName + " " + guildName : guildName;
        }
        Show(m_GuildLabel, text);
        return !string.IsNullOrEmpty(text);
    }

    public void UpdateTitle(Tab_TitleBase titleData, string titleName, int quality)
    {
        Show(m_TitleLabel, titleData != null ? titleName : "");
        // The colour is set only when there is a row, because without one the label has just been
        // hidden.
        if (titleData != null)
        {
            UIManager.SetLabelColorByQuality(m_TitleLabel, quality);
        }
    }

    public void UpdateTelvarelJie(string name, eBigLevel bigLevel)
    {
        Show(m_TelvarelLabel, name);
    }

    public void UpdateChiJiRankId(int rankId)
    {
        // A rank of 0 or below hides the label, while rank 3 shows "3".
        Show(m_ChiJiRankLabel, rankId > 0 ? rankId.ToString() : "");
    }

    public void ShowChiJiIcon(bool bShow)
    {
        if (m_ChiJiIcon != null)
        {
            m_ChiJiIcon.SetActive(bShow);
        }
    }

    public void UpdataDaWanKaIcon(SMDQQGameData qqData)
    {
        if (m_DaWanKaIcon != null)
        {
            // The icon shows for any non-null QQ data, whatever it holds.
            m_DaWanKaIcon.gameObject.SetActive(qqData != null);
        }
    }
}
