/*
 * Matchmaker menu with a greeting that depends on the player's level, below 180 or not. It offers
 * three choices: open the wedding notice, open the shop at item 103050002, or go to the divorce
 * panel. Each choice closes this panel first. The divorce choice is refused with a tip when
 * PartnerGuid is 0 or below, and the panel then stays open.
 */
using Shark;
using UnityEngine;

public class HongNiangPanel : ComponentBase
{
    public UILabel m_Label;

    public override void Awake()
    {
        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        m_Label = tAttrList.m_lstGameObj[0].GetComponent<UILabel>();
        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        tAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickBtn_1));
        tAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickBtn_2));
        tAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBtn_3));

        Start();
    }

    public void Start()
    {
        if (GameManager.Instance.PlayerDataPool.AttrData.Level < 180)
            m_Label.text = StrDictionary.GetClientDictionaryString(34628);
        else
            m_Label.text = StrDictionary.GetClientDictionaryString(34549);
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        UIManager.CloseUI(UIInfo.HongNiangPanel);
    }

    public void OnClickBtn_1()
    {
        OnClickClose();
        UIManager.ShowUI(UIInfo.HunLiGongGao);
    }

    /// <summary>
    /// 商店
    /// </summary>
    public void OnClickBtn_2()
    {
        OnClickClose();
        ShopHelper.OpenShopBuyItemById(103050002);
    }

    /// <summary>
    /// 解除关系
    /// </summary>
    public void OnClickBtn_3()
    {
        // A PartnerGuid of 0 or below counts as having no partner.
        if (GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0)
        {
            MessageTipManager.ShowTips(34519);
            return;
        }

        OnClickClose();
        UIManager.ShowUI(UIInfo.JieChuGuanXi);
    }
}
