/*
 * Shows one reward row whose button state comes from two mission data values. InitItem stores the
 * table row and its encoded ID, where ID / 100 is a plan and ID % 100 a bit index, fills the texts
 * and icon, then calls UpdateIsLingQuBtn. m_NoLingQuBtn shows unless mission data 1092 equals the
 * plan and the player meets LevelLimit. In that case a clear bit in 1093 shows m_LingQuBtn and a
 * set bit shows m_YiLingQuBtn. Clicking m_LingQuBtn sends the plan and the bit with OptType 5.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;
    
public class YuanBaoInvestPlusItem : ComponentBase
{
    public Tab_SYHYuanBaoInvest ShopData { get; set; }
    public UILabel m_Tips1;
    public UILabel m_Tips2;
    public UILabel m_MoneyNum;
    public const int MDId = 1092;
    public const int MDId2 = 1093;
    public GameObject m_LingQuBtn;
    public GameObject m_NoLingQuBtn;
    public GameObject m_YiLingQuBtn;
    public GameObject m_LingQuEff;
    public UISprite m_Item;

    
    /// <summary>
    /// Stays -1 until InitItem runs, and integer division makes -1 / 100 equal 0 in
    /// UpdateIsLingQuBtn.
    /// </summary>
    public int Index = -1;

    private const int BindYuanBaoItemId = 160000030;
    
    public override void Awake()
    {
        var vAttr = GetAttrList();
        List<GameObject> vLst = vAttr.m_lstGameObj;
       
        m_Tips1 = vLst[0].GetComponent<UILabel>();
        m_Tips2 = vLst[1].GetComponent<UILabel>();
        m_MoneyNum = vLst[2].GetComponent<UILabel>();
        m_LingQuBtn = vLst[3];
        m_NoLingQuBtn = vLst[4];
        m_YiLingQuBtn = vLst[5];
        m_LingQuEff = vLst[6];
        m_Item = vLst[7].GetComponent<UISprite>();
        
        UIEventListener.Get(m_LingQuBtn).onClick = LingQuBtnOnClick;
        OnEnable();
    }

    public void echangeBtn(GameObject vObj)
    {
    }
    
    

    public void InitItem(Tab_SYHYuanBaoInvest vShopInfo, int index)
    {
        Index = index;
        ShopData = vShopInfo;
        // A StrDic or Dic value of -1 hides the matching label; any other value is looked up as
        // dictionary text.
        if (vShopInfo.StrDic == -1)
        {
            m_Tips1.gameObject.SetActive(false);
        }
        else
        {
            m_Tips1.text = StrDictionary.GetClientDictionaryString(vShopInfo.StrDic);
        }

        if (vShopInfo.Dic == -1)
        {
            m_Tips2.gameObject.SetActive(false);
        }
        else
        {
            m_Tips2.text = StrDictionary.GetClientDictionaryString(vShopInfo.Dic);
        }
        
        m_MoneyNum.text = vShopInfo.MoneyNum.ToString();
        UpdateIsLingQuBtn();
        
        // A temporary CItem with the fixed item ID supplies the icon, and the sprite stays
        // unchanged if that ID has no common table row.
        CItem _item = new CItem();
        _item.ItemId = BindYuanBaoItemId; 
        if (_item.GetCommonItemTab != null)
        {   
            UIManager.SetSprite(m_Item, _item.GetIcon());
        }
        
    }
    
    
    public void UpdateIsLingQuBtn()
    {
        
        int j = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)MDId);
        
        // The effect is created only while its holder has no children, so repeated calls add it
        // just once.
        if (m_LingQuEff.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("UIEffect/BG_UI_lingqu_huodong_pop_01", m_LingQuEff, 0, "BG_FirstEffect");
        }
        // For example, Index 203 needs mission data 1092 to equal 2, and only then are the level
        // and bit 3 checked.
        if (j != Index/100)
        {
            m_NoLingQuBtn.SetActive(true);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
            return;
        }
        
        int vMyLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int vCurIndex = Index % 100;
        if(vMyLevel < this.ShopData.LevelLimit)
        {
            m_NoLingQuBtn.SetActive(true);
            m_LingQuBtn.SetActive(false);
            m_YiLingQuBtn.SetActive(false);
        }
        else
        {
            if (!GetYuanBaoInvest(vCurIndex))
            {
                m_NoLingQuBtn.SetActive(false);
                m_LingQuBtn.SetActive(false);
                m_YiLingQuBtn.SetActive(true);
            }
            else
            {
                m_NoLingQuBtn.SetActive(false);
                m_LingQuBtn.SetActive(true);
                m_YiLingQuBtn.SetActive(false);
            }

        }
    }
    
    public void LingQuBtnOnClick(GameObject vObj)
    {
        CG_YuanBaoInvest_Ask pack = new CG_YuanBaoInvest_Ask();
        // Splits Index back into its parts, so 203 sends Index 3 with type 2.
        pack.Index = Index % 100;
        pack.YuanBaoInvestType = Index / 100;
        pack.OptType = 5;

        NetworkSystem.Instance.SendMessage(pack);
            
    }
    
    public bool GetYuanBaoInvest(int Index)
    {
            int j = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)MDId2);

            

            // Returns true when the bit is clear. An int shift count is masked to five bits, so
            // only indexes 0 to 31 pick distinct bits.
            if ((j & (1 << Index)) == 0)
            {
                return true;
            }
            
            return false;
    }
}
