/*
 * Represents one row of the ShenWangLiLian list. The owning panel calls InitTag with a stage (1
 * claimed, 2 can claim, 3 not reached) and a table ID. InitTag shows the matching state object,
 * rebuilds the reward icons from the row's ItemIdList and fills the top labels and currency icon.
 * The claim button sends CG_OpenShenWangShiLian with SendType 1 and this row's ID. The go-to
 * button opens a different UI depending on the ID.
 */
using UnityEngine;
using Shark;
using System;
using Games.Item;

internal class ShenWangLiLianTag : ComponentBase
{
    GameObject m_ItemCtrl;
    UITable m_Grid;
    GameObject m_Opened;
    GameObject m_CanOpen;
    GameObject m_NoOpen;

    UILabel m_DicStrLabel;
    UISprite m_IconSprite;
    UILabel m_GoalLabel;
    UILabel m_DicStrLabel_2;

    /// <summary>
    /// Table ID of the row and its stage (1 to 3). Both are set by InitTag and read by every other
    /// method.
    /// </summary>
    int m_Index;
    int m_Stage;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    /// <summary>
    /// Button 0 of the attribute list is the claim button and button 1 the go-to button. Their
    /// order in the prefab's list decides which action each one triggers.
    /// </summary>
    void InitAttr()
    {
        m_ItemCtrl = transform.Find("Item").gameObject;
        m_Grid = transform.Find("ItemList").GetComponent<UITable>();
        m_Opened = transform.Find("Right/Opened").gameObject;
        m_CanOpen = transform.Find("Right/CanOpen").gameObject;
        m_NoOpen = transform.Find("Right/NoOpen").gameObject;

        m_DicStrLabel = transform.Find("Top/DicStr").GetComponent<UILabel>();
        m_IconSprite = transform.Find("Top/Icon").GetComponent<UISprite>();
        m_GoalLabel = transform.Find("Top/Label").GetComponent<UILabel>();
        m_DicStrLabel_2 = transform.Find("Top/MoneyNum").GetComponent<UILabel>();

        AttributeList kAttributeList = GetAttrList();

        kAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(() =>
        {
            OnClickBtn();
        }));
        kAttributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickGoTo));
    }

    /// <summary>
    /// m_Index and m_Stage are stored before InitReward and InitTopLabel, which both read them. A
    /// stage outside 1 to 3 leaves all three state objects hidden.
    /// </summary>
    public void InitTag(int nStage, int nIndex)
    {
        m_Index = nIndex;
        m_Stage = nStage;
        // All state objects are turned off first, then only the one for this stage is turned on.
        m_Opened.SetActive(false);
        m_CanOpen.SetActive(false);
        m_NoOpen.SetActive(false);
        switch(m_Stage)
        {
            case 1:
                {
                    m_Opened.SetActive(true);
                }
                break;
            case 2:
                {
                    m_CanOpen.SetActive(true);
                }
                break;
            case 3:
                {
                    m_NoOpen.SetActive(true);
                }
                break;
        }
        InitReward();
        InitTopLabel();
    }

    /// <summary>
    /// Old reward icons are removed first. Item IDs of 0 or less, and IDs not found in
    /// Tab_CommonItem, are skipped. Each icon gets a CItem that carries only its ItemId, with the
    /// get-path hint turned off.
    /// </summary>
    void InitReward()
    {
        ComponentTools.DestroyChildrenComponents(m_Grid.transform, this);
        Tab_ShenWangLiLian kData = DataInstance<Tab_ShenWangLiLian>.Instance.GetDataById(m_Index);
        if (kData == null)
            return;
        for (int i = 0; i < kData.ItemIdList.Count;i++)
        {
            if (kData.ItemIdList[i] <= 0)
                continue;
            Tab_CommonItem kItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(kData.ItemIdList[i]);
            if (kItemData == null)
                continue;
            
            CItem kItem = new CItem();
            kItem.ItemId = kData.ItemIdList[i];
            // Reward icons are added as new children on each InitTag after the old ones are removed.
            GameObject kObj = NGUITools.AddChild(m_Grid.gameObject,m_ItemCtrl,false);
            UIItemCtrl script = CheckAndAddComp<UIItemCtrl>(kObj);
            script.ChangeItem(kItem);
            script.m_ShowGetPath = false;
            script.gameObject.SetActive(true);
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// A GoalNum of -1 uses the dictionary string with no argument; any other value is passed in as
    /// the format argument. The money label shows RewaredNum, and the icon comes from RewaredId
    /// through GetIconSpriteName.
    /// </summary>
    void InitTopLabel()
    {
        Tab_ShenWangLiLian kData = DataInstance<Tab_ShenWangLiLian>.Instance.GetDataById(m_Index);
        if (kData == null)
            return;
        string sStageNum = GetStageNum();
        string sLabelInfo = "";
        if (kData.GoalNum == -1)
        {
            sLabelInfo = StrDictionary.GetClientDictionaryString(kData.DicStrId);
        }
        else
        {
            sLabelInfo = StrDictionary.GetClientDictionaryString(kData.DicStrId, kData.GoalNum);
        }
        m_DicStrLabel.text = sLabelInfo;
        m_DicStrLabel_2.text = kData.RewaredNum.ToString();
        m_IconSprite.spriteName = GetIconSpriteName(kData.RewaredId);
        m_GoalLabel.text = GetStageNum();
    }

    /// <summary>
    /// Stage 3 shows "(0/1)". Stages 1 and 2, and any other value, show "(1/1)".
    /// </summary>
    string GetStageNum()
    {
        if (m_Stage == 3)
        {
            return "(0/1)";
        }
        else
        {
            return "(1/1)";
        }
    }

    public void OnClickBtn()
    {
        CG_OpenShenWangShiLian kMsg = new CG_OpenShenWangShiLian();
        kMsg.SendType = 1;
        kMsg.Index = m_Index;
        NetworkSystem.Instance.SendMessage(kMsg);
    }

    /// <summary>
    /// Does nothing while the player is in another world. IDs 1 and 2 open the same panel, and IDs
    /// outside 1 to 6 do nothing. Cases 4 and 6 open the recharge panel only if it is not already
    /// open, and the callback records which entry type to cache once it is shown.
    /// </summary>
    public void OnClickGoTo()
    {
        if (Utils.IsInOtherWorld())
            return;
        switch (m_Index)
        {
            case 1:
            case 2:
                UIManager.ShowUI(UIInfo.NewFirstMainPanel);
                break;
            case 3:
                {
                    ShopHelper.OpenShopBuyItemById(110010043);
                }
                break;
            case 4:
                {
                    if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null)
                    {
                        UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, (b, o) =>
                        {
                            UIManager.AddCacheUIInfo((int)EEnterUIType.EEnterUI_Fuli);
                        });
                    }

                }
                break;
            case 5: //更多综合需求
                {
                    UIManager.ShowUI(UIInfo.VIPMainPanel, (b, o) =>
                    {
                        UIManager.AddCacheUIInfo((int)EEnterUIType.EEnterUI_CompreDemand);
                    });

                }
                break;
            case 6:
                {
                    if (UIManager.GetUIByUIInfo(UIInfo.RMBRechargeMainPanel) == null)
                    {
                        UIManager.ShowUI(UIInfo.RMBRechargeMainPanel, (b, o) =>
                        {
                            UIManager.AddCacheUIInfo((int)EEnterUIType.EEnterUI_VIP);
                        });
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Maps a money type ID to a currency sprite. Some types share a sprite, such as MONEY_JIFEN
    /// and MONEY_TIGER, and any type not listed yields an empty sprite name.
    /// </summary>
    public string GetIconSpriteName(int nId)
    {
        string sIconName = "";
        switch ((MONEYTYPE)nId)
        {
            case MONEYTYPE.BIND_GOLD://帮定仙玉
                sIconName = "gold_001";
                break;
            case MONEYTYPE.SILVER://银两
                sIconName = "gold_003";
                break;
            case MONEYTYPE.MONEY_BIND:
                sIconName = "gold_005";
                break;
            case MONEYTYPE.MONEY_JIFEN:
                sIconName = "gold_008";
                break;
            case MONEYTYPE.MONEY_HUOLI:
                sIconName = "gold_010";
                break;
            case MONEYTYPE.MONEY_TIGER:
                sIconName = "gold_008";
                break;
            case MONEYTYPE.MONEY_BANGPAI:
                sIconName = "gold_009";
                break;
            case MONEYTYPE.MONEY_GARNET:
                sIconName = "gold_012";
                break;
            case MONEYTYPE.MONEY_VIGOR:
                sIconName = "gold_010";
                break;
            case MONEYTYPE.MONEY_MENGYOU:
                sIconName = "gold_013";
                break;
            case MONEYTYPE.MONEY_TRADE:
                sIconName = "gold_007";
                break;
            case MONEYTYPE.MONEY_ACTIVITY_ARTIFACT:
                sIconName = "gold_015";
                break;
            case MONEYTYPE.MONEY_EXTRACT:
                sIconName = "gold_017";
                break;
            case MONEYTYPE.MONEY_LIVELY:
                sIconName = "gold_016";
                break;
        }
        return sIconName;
    }
}
