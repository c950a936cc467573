/*
 * One entry in a list of titles. Awake maps fifteen attribute-list objects to fields. Init sets
 * the entry's index, its title row, the text or image name, the worn flag, the effect animation
 * and the click handler, and clears Owned and Selected. Callers then set Owned and Selected, whose
 * setters switch between the owned and unowned backgrounds and, for text titles, between the
 * normal and selected name labels. Because the Selected setter picks its branch from Owned, Owned
 * has to be set first.
 */
using System;
using UnityEngine;
using Shark;

public class SubTitleTableItemBtn : ComponentBase
{
    /// <summary>
    /// 穿戴标签图
    /// </summary>
    public GameObject m_wareFlag;
    public GameObject m_ownedObj;
    public GameObject m_unOwnedObj;
    public GameObject m_ownedSelectedObj;
    public GameObject m_unOwnedSelectedObj;
    public UILabel m_ownedNormalNameLabel;
    public UILabel m_unownedNormalNameLabel;
    public UILabel m_ownedSelectedNameLabel;
    public UILabel m_unownedSelectedNameLabel;
    public GrayUISprite m_imageNameSprite;
    public GameObject m_effectPoint;

    /// <summary>
    /// 新获取的 叹号标识
    /// </summary>
    public GameObject m_newIcon;


    /// <summary>
    /// Title row for this entry; it is null for the placeholder entry.
    /// </summary>
    public Tab_TitleBase m_tb;
    public UISpriteAnimation m_effectAnimation;
    public UISprite m_effectSprite;

    /// <summary>
    /// Shown by UpdateSubRedPoint when the backpack holds items whose data id equals the title's
    /// id.
    /// </summary>
    GameObject m_RedPoint;  //右侧称号红点
    public int MainClassId { get; set; }

    public int SubClassId { get; set; }

    public int Index { get; set; }

    public SMDTitleUnitData Data { get; set; }

    /// <summary>
    /// Backing fields for Owned and Selected; only the setters update the visuals.
    /// </summary>
    bool m_owned;
    bool m_selected;

    /// <summary>
    /// Remembers the effect name last applied, so the atlas and animation prefix are reset only
    /// when the name changes.
    /// </summary>
    string effectName = "";

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList tAtt = GetAttrList();
        m_wareFlag = tAtt.m_lstGameObj[0];
        m_ownedObj = tAtt.m_lstGameObj[1];
        m_unOwnedObj = tAtt.m_lstGameObj[2];
        m_ownedSelectedObj = tAtt.m_lstGameObj[3];
        m_unOwnedSelectedObj = tAtt.m_lstGameObj[4];
        m_ownedNormalNameLabel = tAtt.m_lstGameObj[5].GetComponent<UILabel>();
        m_unownedNormalNameLabel = tAtt.m_lstGameObj[6].GetComponent<UILabel>();
        m_ownedSelectedNameLabel = tAtt.m_lstGameObj[7].GetComponent<UILabel>();
        m_unownedSelectedNameLabel = tAtt.m_lstGameObj[8].GetComponent<UILabel>();
        m_imageNameSprite = tAtt.m_lstGameObj[9].GetComponent<GrayUISprite>();
        m_effectPoint = tAtt.m_lstGameObj[10];
        m_newIcon = tAtt.m_lstGameObj[11];
        m_effectAnimation = tAtt.m_lstGameObj[12].GetComponent<UISpriteAnimation>();
        m_effectSprite = tAtt.m_lstGameObj[13].GetComponent<UISprite>();
        m_RedPoint = tAtt.m_lstGameObj[14];
    }

    /// <param name="index">按钮位置，索引从0开始</param>
    public void Init(int index, Tab_TitleBase tb, UIEventListener.VoidDelegate onClick)
    {
        Index = index;
        m_tb = tb;
        // Both setters run here with m_tb already assigned. The label switching they do is then
        // partly overridden below, where text titles show all four labels.
        Owned = false;
        Selected = false;
        m_effectPoint.SetActive(false);
        if (null == tb)
        {
            m_wareFlag.SetActive(false);
            // A null row yields a placeholder text entry with no worn flag.
            m_ownedNormalNameLabel.text = StrDictionary.GetClientDictionaryString(1667028);
        }
        else
        {
            // 【特殊处理】 工会称号（id = 130000001） 按【工会职位】显示不同的称号
            if (130000001 == tb.ID
                && GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId == tb.ID)
            {
                int guildPos = GameManager.gameManager.PlayerDataPool.GuildPosition;
                m_ownedNormalNameLabel.text = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(
                    GameManager.gameManager.PlayerDataPool.GuildName, guildPos);
            }
            else
            {
                m_ownedNormalNameLabel.text = tb.Name;
            }
            m_wareFlag.SetActive(GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId == tb.ID);
            // The colour is set on the owned normal label alone; the text branch below copies it
            // to the other three.
            UIManager.Set1stLevelUILabelColorByQuality(m_ownedNormalNameLabel, tb.Quality);
        }
        // A null row or Type 0 is a text title: text and colour are copied to the other labels and
        // the image is hidden. Any other type shows the Icon sprite with an optional effect.
        if (m_tb == null || m_tb.Type == 0)
        {
            m_unownedSelectedNameLabel.text = m_ownedNormalNameLabel.text;
            m_unownedNormalNameLabel.text = m_ownedNormalNameLabel.text;
            m_ownedSelectedNameLabel.text = m_ownedNormalNameLabel.text;
            m_unownedSelectedNameLabel.color = m_ownedNormalNameLabel.color;
            m_unownedNormalNameLabel.color = m_ownedNormalNameLabel.color;
            m_ownedSelectedNameLabel.color = m_ownedNormalNameLabel.color;
            m_unownedSelectedNameLabel.gameObject.SetActive(true);
            m_unownedNormalNameLabel.gameObject.SetActive(true);
            m_ownedSelectedNameLabel.gameObject.SetActive(true);
            m_ownedNormalNameLabel.gameObject.SetActive(true);
            m_imageNameSprite.gameObject.SetActive(false);
        }
        else
        {
            m_imageNameSprite.spriteName = m_tb.Icon;
            m_unownedSelectedNameLabel.gameObject.SetActive(false);
            m_unownedNormalNameLabel.gameObject.SetActive(false);
            m_ownedSelectedNameLabel.gameObject.SetActive(false);
            m_ownedNormalNameLabel.gameObject.SetActive(false);
            m_imageNameSprite.gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(m_tb.EffectName))
            {
                // Skips resetting the atlas when Init is called again with the same effect.
                if (effectName != m_tb.EffectName)
                {
                    //特效图集
                    UIManager.SetTitleAtlas(m_effectSprite, m_tb.AtlasId);
                    m_effectAnimation.namePrefix = m_tb.EffectName;
                    effectName = m_tb.EffectName;
                }
                m_effectPoint.SetActive(true);
            }
            else
            {
                m_effectPoint.SetActive(false);
            }
        }
        // The handler is assigned rather than added, so repeated Init calls do not stack handlers.
        UIEventListener.Get(gameObject).onClick = onClick;

        //设置该员称红点
        UpdateSubRedPoint();
    }

    public bool Selected
    {
        get { return m_selected; }
        set
        {
            m_selected = value;
            // For example, with Owned true and Selected true the owned-selected object is on, the
            // unowned-selected object is off, and a text title shows its selected label in place
            // of the normal one. This branch reads m_tb.Type, so it expects a non-null row.
            if (Owned)
            {
                m_ownedSelectedObj.SetActive(m_selected);
                m_unOwnedSelectedObj.SetActive(!m_selected);
                if (m_tb.Type == 0)
                {
                    m_ownedSelectedNameLabel.gameObject.SetActive(m_selected);
                    m_ownedNormalNameLabel.gameObject.SetActive(!m_selected);
                }
            }
            else
            {
                m_unOwnedSelectedObj.SetActive(m_selected);
                m_ownedSelectedObj.SetActive(!m_selected);
                if (m_tb == null || m_tb.Type == 0)
                {
                    m_unownedSelectedNameLabel.gameObject.SetActive(m_selected);
                    m_unownedNormalNameLabel.gameObject.SetActive(!m_selected);
                }
            }
        }
    }

    public bool Owned
    {
        get { return m_owned; }
        set
        {
            // Setting true reads m_tb.EffectName, so Init must have been given a row. Setting
            // false greys the image and hides the effect.
            m_owned = value;
            m_ownedObj.SetActive(m_owned);
            m_unOwnedObj.SetActive(!m_owned);
            if (!m_owned)
            {
                m_imageNameSprite.SetGray();
                m_effectPoint.SetActive(false);
            }
            else
            {
                m_imageNameSprite.ClearGray();
                if (!string.IsNullOrEmpty(m_tb.EffectName))
                {
                    // Titles with an effect hide their static image while owned, so the animation
                    // takes its place.
                    m_imageNameSprite.gameObject.SetActive(false);
                    m_effectPoint.SetActive(true);
                }
                else
                {
                    m_effectPoint.SetActive(false);
                }
            }
        }
    }

    public void ShowRedPoint(bool isShow)
    {
        // Toggles the new-item icon, which is a separate object from m_RedPoint.
        m_newIcon.SetActive(isShow);
    }

    public void UpdateSubRedPoint()
    {
        // The placeholder entry leaves its red point unchanged.
        if (null == m_tb)
            return;
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_tb.ID);
        m_RedPoint.gameObject.SetActive(count > 0);
    }
}
