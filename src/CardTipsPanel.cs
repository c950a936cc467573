/*
 * Shows a detail popup for one card. Init looks the card up in Tab_CardBase and
 * Tab_ChapterCardBase and fills its name, icon, quality sprites and description. It then lists
 * every Tab_JiBanBase entry that contains the card, quality-colored when active and grey
 * otherwise, under an "active/total" progress label. Unless isEndTips is set, it also fills a list
 * of ways to obtain the card from Tab_GetPathInfo. The panel closes through MaskOnClick, either
 * from its mask button or from Event_CloseCardTipsPanel while registered.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using LitJson;


public class CardTipsPanel : ComponentBase
{
    UITexture m_cardTex;
    UISprite m_qualityFrame;
    UILabel m_nameLabel;
    UILabel m_processLabel;
    UILabel m_descriptionLabel;
    UIScrollView m_scrollView;
    UIGrid m_grid;
    GameObject m_prfbItem;
    UILabel m_ownedCountLabel;
    GameObject m_GetPathBg;
    GameObject _GetPathItemObj;
    UIGrid _PathGrid;
    UIScrollView _PathScrollView;
    UILabel m_NoPathLabel;
    UIModel m_model = null;
    UISprite m_CardIconSprite;
    UISprite m_QualitySpr1;
    UISprite m_QualitySpr2;

    GameObject itemRoot01;
    GameObject itemRoot02;

    /// <summary>
    /// Read through on every access rather than cached.
    /// </summary>
    CardGameData CardGameData
    {
        get { return GameManager.gameManager.PlayerDataPool.CardGameData; }
    }

    // Use this for initialization
    public override void Awake()
    {

        SetAttributes();
        OnEnable();
    }

    /// <summary>
    /// Slots are read by fixed index; slot 14 is not read, and slot 17 is optional behind a count
    /// check.
    /// </summary>
    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();

        m_cardTex = attrList.m_lstGameObj[0].GetComponent<UITexture>();
        m_qualityFrame = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_nameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_processLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_descriptionLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_scrollView = attrList.m_lstGameObj[5].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
        m_prfbItem = attrList.m_lstGameObj[7];
        m_ownedCountLabel = attrList.m_lstGameObj[8].GetComponent<UILabel>();
        m_GetPathBg = attrList.m_lstGameObj[9];
        _GetPathItemObj = attrList.m_lstGameObj[10];
        _PathGrid = attrList.m_lstGameObj[11].GetComponent<UIGrid>();
        _PathScrollView = attrList.m_lstGameObj[12].GetComponent<UIScrollView>();
        m_NoPathLabel = attrList.m_lstGameObj[13].GetComponent<UILabel>();
        m_model = CheckAndAddComp<UIModel>(attrList.m_lstGameObj[15],true);
        attrList.m_lstGameObj[16].GetComponent<UIButton>().onClick.Add(new EventDelegate(this.MaskOnClick));
        // Each row root is created only once, even if SetAttributes runs again.
        if(itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        }
        if (attrList.m_lstGameObj.Count > 17 && attrList.m_lstGameObj[17] != null)
        {
            CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[17],true);
        }

        m_CardIconSprite = attrList.m_lstSprite[0];
        m_QualitySpr1 = attrList.m_lstSprite[1];
        m_QualitySpr2 = attrList.m_lstSprite[2];
    }


    public void Init(int nCardId,bool isEndTips = false)
    {
        Shark.Tab_CardBase vCardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(nCardId);
        // An unknown id returns before anything is touched, leaving the previous card's content on
        // screen.
        if (vCardBase == null)
            return;

        // Earlier bond rows are hidden before the chapter card lookup. If that lookup fails, the
        // name is updated but the bond list stays empty and the path list is left as it was.
        NGUITools.HideChildren(m_grid, this.itemRoot01);
        string desc = CardGameData.GetCardNameAndQualityColor((int)CardGameData.GetCardQuality(vCardBase.ID), vCardBase.CardName);
        m_nameLabel.text = desc;
        Tab_ChapterCardBase vChapterCard = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(nCardId);
        if (vChapterCard == null) return;
        UIManager.SetCardIcon(m_CardIconSprite, vChapterCard.CardIconName);
        string spriteName = CardGameData.GetCardQualitySprite(vChapterCard.InitQuality);
        // The lower sprite uses the same quality sprite name with the "_xia" suffix.
        UIManager.SetSprite(m_QualitySpr1, spriteName + "_xia");
        UIManager.SetSprite(m_QualitySpr2, spriteName);

        m_descriptionLabel.text = vCardBase.Tips;

        int nTableCount = 0;
        int nCountPerLine = 0;

        List<Tab_JiBanBase> lstJiBanBase = DataInstance<Tab_JiBanBase>.Instance.ListData;
        // A row is added each time the card's id appears in a bond's CardIDList, so an id listed
        // twice in one bond yields two rows, both counted.
        for (int i = 0; i < lstJiBanBase.Count; ++i)
        {
            for (int j = 0; j < lstJiBanBase[i].CardIDList.Count; ++j)
            {
                if (vChapterCard.ID == lstJiBanBase[i].CardIDList[j])
                {
                    nTableCount++;
                    var go = NGUITools.GetChild(m_grid.gameObject, itemRoot01,m_prfbItem);
                    go.SetActive(true);

                    UILabel label = go.GetComponent<UILabel>();
                    // A bond with level above zero counts as active. For example, three bonds
                    // holding the card with one active gives a label ending in "1/3".
                    if (CardGameData.GetJiBanLevel(lstJiBanBase[i].ID) > 0)
                    {
                        nCountPerLine++;
                        string desc2 = CardGameData.GetCardNameAndQualityColor(CardGameData.GetJiBanQuality(lstJiBanBase[i].ID), lstJiBanBase[i].Name);
                        label.text = desc2;
                    }
                    else
                    {
                        // isEndTips keeps the quality-colored name on inactive bonds; otherwise
                        // the name is prefixed with the grey tag 818181FF.
                        UIManager.SetLabelColor(label, "[818181FF]");
                        if (isEndTips)
                        {
                            string desc2 = CardGameData.GetCardNameAndQualityColor(CardGameData.GetJiBanQuality(lstJiBanBase[i].ID), lstJiBanBase[i].Name);
                            label.text = desc2;
                        }
                        else
                        {
                            label.text = "[818181FF]" + lstJiBanBase[i].Name;
                        }
                    }
                }
            }
        }

        // Repositioned once after all rows exist, then the scroll view is reset to its start.
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        System.Text.StringBuilder str = new System.Text.StringBuilder();
        // Joins a client dictionary prefix with the active count, a slash and the total.
        str.Append(StrDictionary.GetClientDictionaryString(1667000)).Append(nCountPerLine).Append("/").Append(nTableCount);
        m_processLabel.text = str.ToString();
        str = null;

        //卡牌关联途径
        if(!isEndTips)
        {
            InitGetPathList(vCardBase);
        }
    }

    void InitGetPathList(Tab_CardBase vCardBase)
    {

        Tab_GetPathInfo vGetPathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(vCardBase.GetWayStrId);
        if (vGetPathInfo == null) return;
        // NoPathID of -1 means obtain paths exist; any other value is a dictionary id for the text
        // shown instead.
        if (vGetPathInfo.NoPathID == -1)
        {
            m_NoPathLabel.gameObject.SetActive(false);
            List<int> ids = PopTipItem.GetPathIdList(vGetPathInfo.GetPathInfoIDList);
            if (ids.Count > 0)
            {

                NGUITools.HideChildren(_PathGrid, this.itemRoot02);
                for (int i = 0; i < ids.Count; i++) 
                {
                    Tab_GetPathBase vGetBase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(ids[i]);                   
                    // A missing path entry returns at once, so later rows are not built and the
                    // grid is not repositioned.
                    if (vGetBase == null)
                    {
                        return;
                    }
                    GameObject go = NGUITools.GetChild(_PathGrid.gameObject, this.itemRoot02, _GetPathItemObj);
                    GetPathItem item = CheckAndAddComp<GetPathItem>(go,true);

                    item.InitItem(vGetBase, -1, i, false, true, false);
                }

                _PathGrid.Reposition();
                _PathScrollView.ResetPosition();
            }
        }
        else
        {
            NGUITools.HideChildren(_PathGrid, this.itemRoot02);
            m_NoPathLabel.gameObject.SetActive(true);
            m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(vGetPathInfo.NoPathID);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseCardTipsPanel, MaskOnClick);      
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseCardTipsPanel, MaskOnClick);       
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Plays the close sound, clears the card texture, and deactivates the panel once the close
    /// animation finishes.
    /// </summary>
    public void MaskOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_cardTex.mainTexture = null;
        UIAnimationUtil.CommonCloseUI(this.gameObject, CardTipsPanelCloseFinished);
    }

    void CardTipsPanelCloseFinished()
    {
        gameObject.SetActive(false);
    }
}
