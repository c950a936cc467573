/*
 * Drives a scene entry button that shows either a normal or a gray background, along with city
 * name, level limit, map icon and boss count. When the button marks the current scene, it also
 * shows a sign, the player's head icon and highlighted label colors. Awake fills all widget
 * references and grays the gray-state sprites, so the setters rely on it having run.
 */
using UnityEngine;
using Shark;

public class SceneEnterBtn : ComponentBase
{
    private GameObject m_currentSign;

    private GameObject m_normalBg;
    private GameObject m_grayBg;
    private UILabel m_grayNameLabel;
    private UILabel m_normalNameLabel;
    private UILabel m_normalLevelLabel;
    private UILabel m_grayLevelLabel;

    public Tab_SceneClass m_sc;


    /// <summary>
    /// Selects which of the two backgrounds ShowBtn activates.
    /// </summary>
    public enum eStatus
    {
        NORMAL,
        GRAY
    }
    private GameObject m_Boss;
    private UILabel    m_BossNum;
    private GrayUISprite m_grayNameBg;
    private GrayUISprite m_grayLevelBg;

    public override void Awake()
    {
        SetAttributes();
        // Only the gray background, name background and level background are grayed; the normal
        // ones keep their colors.
        m_grayBg.GetComponent<GrayUISprite>().SetGray();
        m_grayNameBg.SetGray();
        m_grayLevelBg.SetGray();
    }

    private void SetAttributes()
    {
        // Object slots 0 to 11 and sprite slot 0 are read by fixed index, so reordering the
        // prefab's list breaks these references.
        AttributeList component = GetAttrList();
        m_currentSign = component.m_lstGameObj[0];
        m_normalBg = component.m_lstGameObj[1];
        m_grayBg = component.m_lstGameObj[2];
        m_grayNameLabel = component.m_lstGameObj[3].GetComponent<UILabel>();
        m_normalNameLabel = component.m_lstGameObj[4].GetComponent<UILabel>();
        m_normalLevelLabel = component.m_lstGameObj[5].GetComponent<UILabel>();
        m_Boss             = component.m_lstGameObj[6];
        m_BossNum          = component.m_lstGameObj[7].GetComponent<UILabel>();
        m_grayNameBg = component.m_lstGameObj[8].GetComponent<GrayUISprite>();
        m_grayLevelBg = component.m_lstGameObj[9].GetComponent<GrayUISprite>();
        m_grayLevelLabel = component.m_lstGameObj[10].GetComponent<UILabel>();
        m_PlayerHead = component.m_lstGameObj[11];
        m_HeadSprite = component.m_lstSprite[0];
    }

    public void ShowBtn(eStatus status)
    {
        switch (status)
        {
            case eStatus.NORMAL:
                m_normalBg.SetActive(true);
                m_grayBg.SetActive(false);
                break;
            case eStatus.GRAY:
                m_normalBg.SetActive(false);
                m_grayBg.SetActive(true);
                break;
        }
    }

    public void ShowCurrentSign(bool isShow)
    {
        // The sign, the head icon and the label highlight always change together.
        m_currentSign.SetActive(isShow);
        SetHeadIcon(isShow);
        SetLabelColor(isShow);
    }

    public void SetCityName(string name)
    {
        m_grayNameLabel.text = name;
        m_normalNameLabel.text = name;
    }

    public void SetMapIcon(string name)
    {
        // Both backgrounds use the "_2" suffix and the sign uses "_3"; for example, "city" gives
        // "city_2" and "city_3".
        m_grayBg.GetComponent<GrayUISprite>().spriteName = name+ "_2";
        m_normalBg.GetComponent<UISprite>().spriteName = name+ "_2";
        m_currentSign.GetComponent<UISprite>().spriteName = name+ "_3";
    }

    public void SetLevelLimit(string levelLimit)
    {
        m_normalLevelLabel.text = levelLimit;
        m_grayLevelLabel.text = levelLimit;
    }

    public void SetBossNum(int Num)
    {
        // A count of zero or less hides the boss group, and 3 shows "x3". Nothing changes if the
        // count label is missing.
        if (m_BossNum!=null )
        {
            if ( Num>0)
            {
                m_Boss.gameObject.SetActive(true);
                m_BossNum.text = "x"+Num.ToString();
            }else
            {
                m_Boss.gameObject.SetActive(false);
            }
        }
    }

    #region 设置玩家头像
    private GameObject m_PlayerHead;
    private UISprite m_HeadSprite;

    private void SetHeadIcon(bool isShow)
    {
        // When the icon is hidden, no model lookup is done.
        if(m_PlayerHead.activeSelf != isShow)
            m_PlayerHead.SetActive(isShow);
        if (!isShow) return;

        var menPai = Tab_OccupationBase.Instance.GetDataById(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
        // The sprite is left unchanged if the occupation row is missing or its RoleBaseId is -1.
        if (menPai != null && menPai.RoleBaseId != -1)
        {
            // A Sex value of 2 selects the female model; any other value uses the default model.
            var modelID = Singleton<ObjManager>.Instance.MainPlayer.Sex == 2 ? menPai.FemaleModel : menPai.DefaultModel;
            var model = Tab_CharModel.Instance.GetDataById(modelID);

            m_HeadSprite.spriteName = model.HeadPic;
        }
    }
    #endregion

    private void SetLabelColor(bool isShow)
    {
        // Only the normal labels are recolored; the gray labels keep their own color.
        if (isShow)
        {
            m_normalNameLabel.color = Utils.GetColorByString("FFEAC5");
            m_normalLevelLabel.color = Utils.GetColorByString("FFEAC5");
        }
        else
        {
            m_normalNameLabel.color = Utils.GetColorByString("B8D7FF");
            m_normalLevelLabel.color = Utils.GetColorByString("B8D7FF");
        }
    }
}
