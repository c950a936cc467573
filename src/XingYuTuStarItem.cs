/*
 * Draws one star on the star map: its name colored by quality, an icon with a progress percent or
 * a default center marker, a reward box when a reward is available, and an effect when the star is
 * the mass target. SetUI reads the same server dictionaries as XingYuTuStarInfoPanel and can be
 * called repeatedly on one item. A click on the icon opens XingYuTuStarInfoPanel and, once it is
 * shown, fires Event_SetXingYuTuStarInfo with this star's id, which the panel's SetUI receives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Random = UnityEngine.Random;

public class XingYuTuStarItem : ComponentBase
{
    private UISprite m_Icon;

    private UISprite m_Quality;
    private UILabel m_StarName;
    private UILabel m_Combatplan;
    private GameObject m_Box1;
    private GameObject m_Box2;
    private GameObject m_CenterDefaultObj;
    private GameObject m_DaoTweenObj;

    public bool IsOccupy = false;
    /// <summary>
    /// Starts true; once SetUI sets it to false, later calls that pass true are ignored.
    /// </summary>
    public bool IsDefaultCenterStar = true;
    private int m_StarId = 0;

    public override void Awake()
    {
        InitVariables();
        OnEnable();
    }

    private void InitVariables()
    {
        AttributeList attributeList = GetAttrList();
        m_Icon = attributeList.m_lstSprite[0];
        m_Quality = attributeList.m_lstSprite[1];
        m_StarName = attributeList.m_lstLabel[0];
        m_Combatplan = attributeList.m_lstLabel[1];
        m_Box1 = attributeList.m_lstGameObj[0];
        m_Box2 = attributeList.m_lstGameObj[1];
        m_CenterDefaultObj = attributeList.m_lstGameObj[2];
        m_DaoTweenObj = attributeList.m_lstGameObj[3];
        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(IconBtnOnClick));
        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(CenterDefaultBtnOnClick));
    }

    /// <summary>
    /// The panel does not open while Utils.IsInShenYu is true for the current scene; a tip is shown
    /// instead.
    /// </summary>
    private void IconBtnOnClick()
    {
        //如果玩家在深渊中，则飘字提示
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
        }
        else
            UIManager.ShowUI(UIInfo.XingYuTuStarInfoPanel, (vis, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetXingYuTuStarInfo, m_StarId);
            });
    }

    private void CenterDefaultBtnOnClick()
    {
        MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(1662821));
    }

    public void SetUI(bool _IsOccupy, bool isDefaultCenterStar, int starId)
    {
        // A star already shown as a normal star never goes back to being the default center star;
        // such a call returns before any field or widget changes.
        if (IsDefaultCenterStar == false && isDefaultCenterStar == true)
        {
            return;
        }

        m_StarId = starId;
        IsOccupy = _IsOccupy;
        IsDefaultCenterStar = isDefaultCenterStar;
        // m_StarId must have a map row, as _data is used without a check.
        Shark.Tab_StarCraftMap _data = Shark.DataInstance<Shark.Tab_StarCraftMap>.Instance.GetDataById(m_StarId);
        m_StarName.text = GetColorNameByQuality(_data.Quality, _data.Name);
        Dictionary<int, SMDStarCraftStarUnit> starDataDic =
            GameManager.gameManager.XingYuRacingManager.GetStarDataDic();

        SMDStarCraftStarUnit starUnit = null;
        Dictionary<int, SMDStarCraftStarStatus> StarCraftUserReward =
            GameManager.gameManager.XingYuRacingManager.GetStarCraftUserRewardDic();

        SMDStarCraftStarStatus CraftUserRewardDic = null;
        if (starDataDic.ContainsKey(m_StarId))
        {
            starUnit = starDataDic[m_StarId];
        }

        if (StarCraftUserReward.ContainsKey(m_StarId))
        {
            CraftUserRewardDic = StarCraftUserReward[m_StarId];
        }
        //如果紅點標記為這棵星樹,在星域主界面加急速動效。
        if (GameManager.gameManager.XingYuRacingManager.JiJieInfo != null)
        {
            // This method only ever turns m_DaoTweenObj on; nothing here hides it once it is
            // shown.
            if (GameManager.gameManager.XingYuRacingManager.JiJieInfo.StarID == m_StarId)
            {
                m_DaoTweenObj.SetActive(true);
            }
        }

        //圣域演示是否展示动效
        if (Utils.IsNewTiShen3() && GameManager.gameManager.IsNewCharacter)
        {
            // When IsNewTiShen3 holds for a new character, star 10001 gets the effect; otherwise
            // the else branch repeats the mass-target check.
            if (10001 == m_StarId)
            {
                m_DaoTweenObj.SetActive(true);
            }
        }
        else
        {
            if (GameManager.gameManager.XingYuRacingManager.JiJieInfo != null &&
                GameManager.gameManager.XingYuRacingManager.JiJieInfo.StarID == m_StarId)
            {
                m_DaoTweenObj.SetActive(true);
            }
        }


        // The progress percent is CurScore over MaxScore, capped at 100, raised to 1 when between
        // 0 and 1, then floored. For example, 7/1000 gives 0.7 and shows 1, and 2/3 gives 66.67
        // and shows 66. If either server entry is missing, h stays 0 and the boxes keep their
        // earlier state.
        float h = 0f;
        if (starUnit != null && CraftUserRewardDic != null)
        {
            int curScore = starUnit.CurScore;
            int score = starUnit.MaxScore;
            h = ((float) curScore / (float) score) * 100f;

            if (h > 100f)
            {
                h = 100f;
            }

            if (h > 0 && h < 1f)
            {
                h = 1f;
            }
            
            h = Mathf.Floor(h);
            m_Box1.SetActive(false);
            m_Box2.SetActive(false);
            // Reward status 1 shows one box: m_Box1 for map type 9 and m_Box2 for any other type.
            if (CraftUserRewardDic.StarIDRewardStatus == 1)
            {
                if (_data.Type == 9)
                {
                    m_Box1.SetActive(true);
                }
                else
                {
                    m_Box2.SetActive(true);
                }
            }
        }

        // The default center star hides the icon and the progress text. Any other star shows its
        // icon and the percent, or string 1662974 once the percent reaches 100.
        if (IsDefaultCenterStar)
        {
            m_Combatplan.gameObject.SetActive(false);
            m_Icon.gameObject.SetActive(false);
            m_CenterDefaultObj.SetActive(true);
        }
        else
        {
            m_Combatplan.gameObject.SetActive(true);
            m_CenterDefaultObj.SetActive(false);
            m_Icon.gameObject.SetActive(true);
            m_Icon.spriteName = _data.Icon;
            m_Icon.MakePixelPerfect();
            m_Combatplan.text = $"{h}%";
            if (h >= 100f)
            {
                m_Combatplan.text = StrDictionary.GetClientDictionaryString(1662974);
            }
        }

        // The quality frame is hidden in every case.
        m_Quality.gameObject.SetActive(false);
    }

    /// <summary>
    /// Wraps the name in an NGUI color tag chosen by quality; an unknown quality returns an empty
    /// string, which blanks the name label.
    /// </summary>
    private string GetColorNameByQuality(int quality, string value)
    {
        string retStr = "";
        switch ((XingYuTuPanel.StarQuality) quality)
        {
            case XingYuTuPanel.StarQuality.None:
                retStr = string.Format("[d5e5f0]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.BuleStar:
                retStr = string.Format("[5aa7e9]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.PurpleStar:
                retStr = string.Format("[c27bff]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.OrangeStar:
                retStr = string.Format("[ffa956]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.RedStar:
                retStr = string.Format("[ff5365]{0}[-]", value);
                break;
            case XingYuTuPanel.StarQuality.GoldStar:
                retStr = string.Format("[f1de5f]{0}[-]", value);
                break;
            default:
                break;
        }

        return retStr;
    }

    /// <summary>
    /// Maps a quality to a frame sprite name; None and BuleStar share the blue sprite, and unknown
    /// values give an empty string.
    /// </summary>
    private string GetSpriteByQuality(int quality)
    {
        string retStr = "";
        switch ((XingYuTuPanel.StarQuality) quality)
        {
            case XingYuTuPanel.StarQuality.None:
                retStr = "xingyuquality_blue";
                break;
            case XingYuTuPanel.StarQuality.BuleStar:
                retStr = "xingyuquality_blue";
                break;
            case XingYuTuPanel.StarQuality.PurpleStar:
                retStr = "xingyuquality_purple";
                break;
            case XingYuTuPanel.StarQuality.OrangeStar:
                retStr = "xingyuquality_orange";
                break;
            case XingYuTuPanel.StarQuality.RedStar:
                retStr = "xingyuquality_red";
                break;
            case XingYuTuPanel.StarQuality.GoldStar:
                retStr = "xingyuquality_gold";
                break;
        }

        return retStr;
    }
}
