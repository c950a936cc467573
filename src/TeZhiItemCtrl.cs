/*
 * Renders one bag cell: icon, quality frame and effect, bind mark, better mark and selection mark.
 * ChangeItem is the entry point and runs the update steps in a fixed order. The click can be bound
 * to one of two handlers. The common handler records the cell in PlayerDataPool and may open an
 * equipment compare tip. The decomposition handler toggles selection and fires
 * Event_SelectTeZhiFenJieItem.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class TeZhiItemCtrl : ComponentBase
{
    private bool m_bIsBetter = false;
    /// <summary>
    /// Local selection state. FenJieBtnOnClick reads it to decide whether to fire add or remove.
    /// </summary>
    private bool m_IsSelect = false;
    private bool m_bIsEquiped = false;
    private bool m_bIsShowBtn = false;


    private UISprite            m_Icon;
    private UISprite            m_Quality;
    private UILabel             m_LevelLabel;   
    private GameObject          m_Better;
    private GameObject          m_Select;
    private GameObject          m_Bind;
    private GameObject          m_QualityEffectPrefab;

    private Tab_XingHunItemBase m_TeZhiData;
    private SMDTeZhiItem        m_TeZhiItem;

    private QualityEffect       m_QualityEffect;

    private AttributeList m_AttriList;


    private void InitAttr()
    {
        // Runs once, guarded by m_AttriList. Icon and quality sprites come from GrayUISprite
        // components at fixed AttributeList positions.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Icon = m_AttriList.m_lstGameObj[0].GetComponent<GrayUISprite>();
            m_Quality = m_AttriList.m_lstGameObj[1].GetComponent<GrayUISprite>();
            m_LevelLabel = m_AttriList.m_lstLabel[0];
            m_Better = m_AttriList.m_lstGameObj[2];
            m_Select = m_AttriList.m_lstGameObj[3];
            m_Bind = m_AttriList.m_lstGameObj[4];
            m_QualityEffectPrefab = m_AttriList.m_lstGameObj[5];
        }
    }
    /// <summary>
    /// Looks up by table id only. m_TeZhiItem keeps whatever item an earlier call set, and the
    /// bind, equip and better steps below read it. A missing row returns before anything is
    /// changed.
    /// </summary>
    public void ChangeItem(int nItemId,bool bIshowBtn,bool bIsBetter = false)
    {
        InitAttr();
        m_TeZhiData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nItemId);
        if (m_TeZhiData == null)
        {
            return;
        }        
        m_bIsShowBtn = bIshowBtn;
        m_bIsBetter = bIsBetter;

        // InitQualityEffect must come first, because UpdateQuality and UpdateBetter look up the
        // child named QualityEffect. UpdateBetter runs after UpdateQuality, so a better item ends
        // with its effect cleared. SetSelect(false) runs last, so callers restore selection
        // afterwards.
        InitQualityEffect();
        CheckEquiped();
        UpdateIcon();
        UpdateBind();
        UpdateQuality();
        UpdateBetter();
        SetSelect(false);
    }

    public void ChangeItem(SMDTeZhiItem vItem, bool bIsShowBtn ,bool bIsBetter)
    {
        InitAttr();
        // For a null item both data and item are cleared, but the show-button and better flags
        // keep their earlier values.
        if (vItem != null)
        {
            m_TeZhiData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            if (m_TeZhiData == null)
                return;

            m_TeZhiItem = vItem;

            m_bIsShowBtn = bIsShowBtn;
            m_bIsBetter = bIsBetter;
        }
        else
        {
            m_TeZhiItem = null;
            m_TeZhiData = null;
        }

        InitQualityEffect();
        CheckEquiped();
        UpdateIcon();
        UpdateBind();
        UpdateQuality();
        UpdateBetter();
        SetSelect(false);
    }

    public void SetSelect(bool bSelect)
    {
        m_IsSelect = bSelect;
        if (m_Select != null)
            m_Select.SetActive(m_IsSelect);
    }

    private void UpdateIcon()
    {
        if (m_TeZhiData == null)
        {
            UIManager.SetSprite(m_Icon, string.Empty);
        }
        else
        {
            UIManager.SetSprite(m_Icon, m_TeZhiData.Icon);
        }
    }

    private void UpdateBind()
    {
        if (m_TeZhiItem == null)
        {
            m_Bind.SetActive(false);
        }
        else
        {
            m_Bind.SetActive(m_TeZhiItem.IsBind);
        }
    }

    private void UpdateBetter()
    {
        if (m_TeZhiItem != null)
        {
             // Asks XingHunData directly, not the stored m_bIsBetter flag. A better item shows the
             // mark and has its quality effect cleared.
             bool bIsBetter = GameManager.gameManager.PlayerDataPool.XingHunData.IsBetter(m_TeZhiData.Id);
            if (bIsBetter)
            {
                m_Better.SetActive(true);
                ClearQualityEffect();
            }
            else
            {
                m_Better.SetActive(false);
            } 
        }
        else
        {
            m_Better.SetActive(false);
        }
    }

    public void SetLevelLabel(string vStr)
    {
        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = vStr;
        }
    }

    private void CheckEquiped()
    {
        if (m_TeZhiItem == null)
        {
            m_bIsEquiped = false;
        }
        else
        {
            m_bIsEquiped = GameManager.gameManager.PlayerDataPool.XingHunData.IsEquiped(m_TeZhiItem.Guid);
        }
    }

    private void UpdateQuality()
    {
        if (m_TeZhiData == null)
        {
            ClearQualityEffect();
            // Empty cells fall back to this plain border sprite.
            m_Quality.spriteName = "common_border_0";
        }
        else
        {
            UIManager.SetItemQualityIcon(m_Quality, m_TeZhiData.Quality);
            SetQualityEffect();
        }
    }

    public void InitQualityEffect()
    {
        if (m_QualityEffectPrefab != null)
        {
            // The effect prefab is instantiated once as a child named QualityEffect; later calls
            // find and reuse it by that name. It is cleared either way.
            Transform boxTr = transform.Find("QualityEffect");
            if (boxTr == null)
            {
                m_QualityEffect = this.CheckAndAddComp<QualityEffect>(NGUITools.AddChild(gameObject, m_QualityEffectPrefab), true, null);
                m_QualityEffect.gameObject.name = "QualityEffect";
                m_QualityEffect.ClearEffect();
            }
            else
            {
                m_QualityEffect = this.CheckAndAddComp<QualityEffect>(boxTr.gameObject, true, null);
                m_QualityEffect.ClearEffect();
            }
        }
    }

    public void ClearQualityEffect()
    {
        Transform boxTr = transform.Find("QualityEffect");
        if (boxTr != null)
        {
            QualityEffect box = this.CheckAndAddComp<QualityEffect>(boxTr.gameObject, true, null);
            if (box != null)
            {
                box.ClearEffect();
            }
        }
    }

    public void SetQualityEffect()
    {
        Transform boxTr = transform.Find("QualityEffect");
        if (boxTr != null)
        {
            QualityEffect box = this.CheckAndAddComp<QualityEffect>(boxTr.gameObject, true, null);
            if (box != null)
            {
                if (m_TeZhiData != null)
                {
                    UIManager.SetItemQualityIcon(m_Quality, m_TeZhiData.Quality);
                    // Drawn three depth steps above the icon so the effect renders over it.
                    box.SetQualityEffect(m_TeZhiData.Quality, 0, m_Icon.depth + 3, 1f);
                }
            }
        }
    }


    /// <summary>
    /// Clearing before adding means a recycled cell keeps only the handler from the most recent Set
    /// call.
    /// </summary>
    public void SetCommonBtn()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        EventDelegate btnEvent = new EventDelegate(BtnOnClick);
        btn.onClick.Clear();
        btn.onClick.Add(btnEvent);
    }

    public void SetFenJieBtn()
    {
        UIButton btn = transform.GetComponent<UIButton>();
        EventDelegate btnEvent = new EventDelegate(FenJieBtnOnClick);
        btn.onClick.Clear();
        btn.onClick.Add(btnEvent);
    }

    public void FenJieBtnOnClick()
    {
        if (m_TeZhiItem == null)
            return;
        if(m_IsSelect)
        {
            // Fires remove or add based on the old state, then flips the local flag, so the
            // screen's list and the cell mark change together.
            CEventManager.Instance.FireEvent<SMDTeZhiItem, bool>(EEventType.Event_SelectTeZhiFenJieItem, m_TeZhiItem, false);
        }
        else
        {
            CEventManager.Instance.FireEvent<SMDTeZhiItem, bool>(EEventType.Event_SelectTeZhiFenJieItem, m_TeZhiItem, true);
        }
        SetSelect(!m_IsSelect);
    }
    public void BtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_TeZhiData == null)
            return;
        // Only one cell is remembered as the current pick: the previous one is deselected and this
        // cell takes its place.
        if (GameManager.gameManager.PlayerDataPool.TeZhiItemCtrl != null)
            GameManager.gameManager.PlayerDataPool.TeZhiItemCtrl.SetSelect(false);
        GameManager.gameManager.PlayerDataPool.TeZhiItemCtrl = this;
        GameManager.gameManager.PlayerDataPool.TeZhiItem = m_TeZhiItem;
        bool bIsLeft = true;
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        if (vPos.x > 0)
        {
            vPos.x -= m_Quality.width / 2f;
            bIsLeft = false;
        }
        else
        {
            vPos.x += m_Quality.width / 2f;
        }
        vPos.y += m_Quality.height / 2f;

        // Component 0 items stop here and open no compare tip.
        if (m_TeZhiData.Component == 0)
            return;

        SMDTeZhiItem vSameEquip = null;
        bool bSameTeZhi = IsEquipSame(out vSameEquip);

        if (bSameTeZhi)
        {
            if(vSameEquip != null)
            {
                // The tip is filled in the load callback once the UI exists, with the equipped
                // item first and this cell's item second.
                UIManager.ShowUI(UIInfo.TipTeZhiEquipCompare, new UILoadTask.OnOpenUIDelegate((bSync, param) =>
                {
                    GameObject aObj = UIManager.GetUIByUIInfo(UIInfo.TipTeZhiEquipCompare);
                    if (aObj != null)
                    {
                        TipTeZhiEquipCompare tip = this.CheckAndAddComp<TipTeZhiEquipCompare>(aObj, true, null);
                        tip.InitCompare(vSameEquip, m_TeZhiItem);
                    }
                }));
            }
        }
    }

    /// <summary>
    /// Returns the first equipped item that shares this item's Component but has a different Guid.
    /// If this item is itself the only equipped one for its component, the result is false.
    /// </summary>
    private bool IsEquipSame(out SMDTeZhiItem vSameEquip)
    {
        bool bIsSame = false;
        vSameEquip = null;

        List<SMDTeZhiItem> EquipList = GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiEquipList;
        for (int i = 0; i < EquipList.Count;i ++)
        {
            SMDTeZhiItem Item = EquipList[i];
            Tab_XingHunItemBase EquipData = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(Item.Id);
            if (EquipData == null)
                continue;

            if (m_TeZhiData != null && m_TeZhiItem != null)
            {
                if (EquipData.Component == m_TeZhiData.Component)
                {
                    if (Item.Guid != m_TeZhiItem.Guid)
                    {
                        vSameEquip = Item;
                        bIsSame = true;
                        break;
                    }
                }

            }


        }
        return bIsSame;
    }
}
