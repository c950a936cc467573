/*
 * Shows corner badges on an equipment icon. SetAttributes caches the sprites from the attribute
 * list on first use, and both public methods call it, so either may run first. SetItemTitle clears
 * both sprites before deciding, so a null item, a non-equipment item or a case with no match ends
 * with nothing shown. ShenZhuang items use only the top-right sprite. Other equipment uses the
 * main sprite, chosen by RMBAttribute, quality and star count.
 */
using UnityEngine;
using Games;
using Games.Item;
using Shark;

public class ItemTitle : ComponentBase
{
    private UISprite m_TitleIcon;

    /// <summary>
    /// Optional: set only when the attribute list has a second sprite, and every use checks it for
    /// null.
    /// </summary>
    private UISprite m_TitleIcon_TopRight;

    private AttributeList attrLst;

    private void SetAttributes()
    {
        if (attrLst == null)
        {
            attrLst = GetAttrList();
            // The first sprite is required, because ClearTitle uses it without a null check.
            m_TitleIcon = attrLst.m_lstSprite[0];
            if (attrLst.m_lstSprite.Count > 1)
                m_TitleIcon_TopRight = attrLst.m_lstSprite[1];
        }
    }

    /// <summary>
    /// 显示装备角标
    /// </summary>
    /// <param name="vItem"></param>
    public void SetItemTitle(CItem vItem)
    {
        SetAttributes();
        ClearTitle();
        if (vItem == null) return;
        if (!vItem.IsEquipMent()) return;
        int nTmp = vItem.StartCount;

        // 神装处理
        if (vItem.GetEquipAttrTab.IsShenZhuang)
        {
            if (m_TitleIcon_TopRight != null)
            {
                if (vItem.IsHongMengWeapon())
                {
                    m_TitleIcon_TopRight.spriteName = "Icon_tips22_1";
                    UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, true);
                }
                else
                {
                    switch (vItem.GetQuality())
                    {
                        case 5:
                            m_TitleIcon_TopRight.spriteName = "Icon_tips20_1";
                            UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, true);
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            m_TitleIcon_TopRight.spriteName = "Icon_tips21_1";
                            UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, true);
                            break;
                    }
                }
            }
            return;  // 神装不显示星星角标
        }

        // 非神装处理
        if (vItem.GetEquipAttrTab.RMBAttribute > 0)
        {
            // When RMBAttribute is above 0, only components 0 and 3 get a badge.
            if (vItem.m_vEquipInfo.Component == 0 ||
                vItem.m_vEquipInfo.Component == 3)
            {
                switch (vItem.GetQuality())
                {
                    case 5:
                        // Quality 5 always shows a badge here and picks one of two by star count:
                        // 2 or fewer stars versus 3 or more.
                        if (nTmp <= 2)
                        {
                            m_TitleIcon.gameObject.SetActive(true);
                            m_TitleIcon.spriteName = "";
                            m_TitleIcon.spriteName = "Icon_tips17_1";
                        }
                        else
                        {
                            m_TitleIcon.gameObject.SetActive(true);
                            m_TitleIcon.spriteName = "";
                            m_TitleIcon.spriteName = "Icon_tips16_1";
                        }
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        // Qualities 6 to 9 need at least 3 stars; with fewer, nothing is shown.
                        if (nTmp >= 3)
                        {
                            m_TitleIcon.gameObject.SetActive(true);
                            m_TitleIcon.spriteName = "";
                            m_TitleIcon.spriteName = "Icon_tips14_1";
                        }
                        break;
                }
            }
        }
        else
        {
            // Without RMBAttribute any component qualifies, and quality 5 and qualities 6 to 9
            // each need at least 3 stars, each group with its own sprite.
            switch (vItem.GetQuality())
            {
                case 5:
                    if (nTmp >= 3)
                    {
                        m_TitleIcon.gameObject.SetActive(true);
                        m_TitleIcon.spriteName = "";
                        m_TitleIcon.spriteName = "Icon_tips18_1";
                    }
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                    if (nTmp >= 3)
                    {
                        m_TitleIcon.gameObject.SetActive(true);
                        m_TitleIcon.spriteName = "";
                        m_TitleIcon.spriteName = "Icon_tips15_1";
                    }
                    break;
            }

        }
    }

    /// <summary>
    /// 清空角标
    /// </summary>
    public void ClearTitle()
    {
        SetAttributes();
        UIChecker.SetActive(m_TitleIcon.gameObject, false);
        if(m_TitleIcon_TopRight != null)
        UIChecker.SetActive(m_TitleIcon_TopRight.gameObject, false);
    }
}
