/*
 * Fills one stage description item. It shows either a text panel (title and description) or an
 * icon panel chosen from the copy scene stage table. A tip layer is opened for two copy scene ids,
 * and a row of up to five markers is driven by the TianDaoShengYuan rank list. Awake must run
 * first because every method uses the children and attribute-list entries it caches.
 */
using System.Text;
using UnityEngine;

/// <summary>
/// The public vInfo field is not written by any method here.
/// </summary>
public class CopySceneStageItem : ComponentBase
{
    private UILabel m_DicLabel;
    private UILabel m_DicTitle;
    private GameObject m_LablePanel;
    private GameObject m_IconPanel;
    private UISprite m_Inon;
    
    ///Tips弹出层
    private GameObject m_TipPanel;
    private UILabel m_TipName;
    private UILabel m_TipInfo;
    private UISprite m_TipIcon;
    private UILabel m_DicInfo;
    private UISprite m_CSspriteBg;
    private GameObject m_CSLvl;
    private UILabel m_wide1;
    private UISprite m_wide2;

    public Shark.Tab_CopySceneStageDic vInfo = null;
    
    /// <summary>
    /// Looks up children by fixed paths and takes labels 0 to 5 and sprites 0 to 3 from the
    /// attribute list. The prefab must keep those paths and that order.
    /// </summary>
    public override void Awake()
    {
        m_LablePanel = transform.Find("LabelPanel").gameObject;
        m_IconPanel = transform.Find("Icon").gameObject;
        m_TipPanel = transform.Find("Icon/Bg").gameObject;
        m_CSLvl = transform.Find("LabelPanel/List").gameObject;
        AttributeList alist = GetAttrList();
        m_DicLabel = alist.m_lstLabel[0];
        m_DicTitle = alist.m_lstLabel[1];
        m_Inon = alist.m_lstSprite[0];
        m_TipName = alist.m_lstLabel[2];
        m_TipInfo = alist.m_lstLabel[3];
        m_TipIcon = alist.m_lstSprite[1];
        m_DicInfo = alist.m_lstLabel[4];
        m_CSspriteBg = alist.m_lstSprite[2];
        m_wide1 = alist.m_lstLabel[5];
        m_wide2 = alist.m_lstSprite[3];



    }

    /// <summary>
    /// 关闭Tips按钮
    /// </summary>
    public void CloseTipBtn()
    {
        m_TipPanel.SetActive(false);
    }

    /// <summary>
    /// Returns the label's local height, truncated toward zero by the int cast. For example, 37.9
    /// becomes 37.
    /// </summary>
    public int Getwide1()
    {
        float y = m_wide1.localSize.y;
        return (int)y;
    }

    public int Getwide2()
    {
        float y = m_wide2.localSize.y;
        return (int)y;
    }

    /// <summary>
    /// 初始化田道胜缘副本界面地精数量
    /// </summary>
    public void InitTianDaoShengYuan()
    {
        if (GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank[GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.EMDI_DaoShengZhiYuan)].PlayerGuid.Count >= 5)
        {
            return;
        }
        m_CSLvl.gameObject.SetActive(true);
        for (int i = 0; i < 5; i++)
        {
            m_CSLvl.transform.GetChild(i).gameObject.SetActive(false);
        }
        m_CSspriteBg.height = (m_DicTitle.height + m_DicLabel.height + 10)+22;
        for (int i = 5; i > GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank[GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.EMDI_DaoShengZhiYuan)].PlayerGuid.Count; i--)
        {
            m_CSLvl.transform.GetChild(5 - i).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 打开Tips按钮
    /// </summary>
    public void OpenTipsBtn()
    {
        if (GameManager.gameManager.PlayerDataPool.CopySceneId == 852)
        {
            m_TipInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(56050);
            m_TipName.text = StrDictionary.GetClientDictionaryString_WithNameSex(2000205);
            m_TipIcon.spriteName = "CopyIcon1";
            m_TipPanel.SetActive(true);
        }
        else if (GameManager.gameManager.PlayerDataPool.CopySceneId == 854)
        {
            m_TipInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(56051);
            m_TipName.text = StrDictionary.GetClientDictionaryString_WithNameSex(2000204);
            m_TipIcon.spriteName = "CopyIcon2";
            m_TipPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Index -1 selects the text layout. TitleType 0 or 1 sets the title, and any other value keeps
    /// the previous title text. A non-negative Index selects the icon layout from the stage table.
    /// The marker list is hidden first in both cases.
    /// </summary>
    public void InitCopySceneStage(string Str, int Index = -1, int TitleType = -1)
    {
        m_CSLvl.SetActive(false);
        if (Index == -1)
        {
            if (TitleType == 0)//已通关
            {
                m_DicTitle.text = StrDictionary.GetClientDictionaryString(97050);
            }
            if (TitleType == 1)//未通关
            {
                m_DicTitle.text = StrDictionary.GetClientDictionaryString(97051);
            }
            m_DicLabel.text = Str;
            m_LablePanel.SetActive(true);
            m_IconPanel.SetActive(false);
            // Sizes the background to fit both labels with a 10 unit gap. InitTianDaoShengYuan
            // builds its larger height from this same sum.
            m_CSspriteBg.height = m_DicTitle.height + m_DicLabel.height + 10;
        }
        else
        {
            // This local hides the public vInfo field, so the field keeps its value. An unknown
            // Index returns after only the marker list was hidden, leaving both layouts as they
            // were.
            Shark.Tab_CopySceneStageDic vInfo = Shark.DataInstance<Shark.Tab_CopySceneStageDic>.Instance.GetDataById(Index);
            if (vInfo == null)
            {
                return;
            }
            m_LablePanel.SetActive(false);
            m_IconPanel.SetActive(true);
            // Builds the sprite name as "CopyIcon" followed by IconId. For example, IconId 3 gives
            // "CopyIcon3". The builder is recycled once the string is taken.
            StringBuilder vStrBuilder = MyStrBuilder.Get();
            vStrBuilder.Append("CopyIcon");
            vStrBuilder.Append(vInfo.IconId);
            string str = vStrBuilder.ToString();
            MyStrBuilder.Recycle(vStrBuilder);
            m_Inon.spriteName = str;
            if (vInfo.IconId == 1)
            {
                m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(2000205);
            }
            else
            {
                m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(2000204);
            }
        }
    }
}
