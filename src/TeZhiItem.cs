/*
 * Shows one slot tied to a component number. An empty slot shows an add icon and opens TeZhiBagUI
 * when clicked. A filled slot shows the item icon and a quality effect. Clicking a filled slot
 * records the item in PlayerDataPool.TeZhiItem. A red point is shown when XingHunData reports one
 * for the empty component, or when strengthening the filled slot's component is affordable.
 */
using UnityEngine;
using Shark;

public class TeZhiItem : ComponentBase
{
    private UISprite m_Icon  ;
    private GameObject m_AddIcon ;
    private GameObject m_RedPoint;
    private GameObject m_EffectRoot;
    private Transform m_EffectRootTr;

    private Tab_XingHunItemBase m_Data;
    private SMDTeZhiItem m_Item = null;
    private int m_Component = 0;

    public void InitItem(SMDTeZhiItem vItem, int nComponent)
    {
        // Child lookups are cached on the first call, using m_Icon as the marker. The click list
        // is cleared before adding so repeated setup never stacks handlers.
        if (m_Icon == null)
        {
            m_Icon = transform.Find("Icon").GetComponent<UISprite>();
            m_AddIcon = transform.Find("Add").gameObject;
            m_RedPoint = transform.Find("RedPoint").gameObject;
            m_EffectRoot = transform.Find("EffectRoot").gameObject;
            m_EffectRootTr = m_EffectRoot.transform;            

            // 注册Btn
            transform.GetComponent<UIButton>().onClick.Clear();
            transform.GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
        }        

        m_Item = vItem;
        m_Component = nComponent;
        m_Icon.gameObject.SetActive(false);
        m_AddIcon.SetActive(false);

        if (m_Item == null)
        {
            // 空项
            m_AddIcon.SetActive(true);
        }
        else
        {
            // 设置icon
            m_Icon.gameObject.SetActive(true);
            m_Data = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
            // A missing table row returns here, before the red point and effect are updated.
            if (m_Data == null)
                return;

            m_Icon.spriteName = m_Data.Icon;
        }

        // 设置红点
        UpdateRedPoint();

        // 设置特效
        UpdateEffect();
    }

    /// <summary>
    /// 更新红点显示
    /// </summary>
    public void UpdateRedPoint()
    {
        if (m_Item == null)
        {
            bool bIsShow = GameManager.gameManager.PlayerDataPool.XingHunData.CheckTeZhiComponeRedPoint(m_Component);
            m_RedPoint.SetActive(bIsShow);
        }
        else
        {
            bool bIsShow = CheckRedPoint();
            m_RedPoint.SetActive(bIsShow);
        }
    }

    /// <summary>
    /// The level-up row id is Component * 1000 + current level; example: Component 3 at level 7
    /// gives 3007. Without strengthen data the level counts as 0. The point is shown when the level
    /// is below MaxLevel and TeZhiPoint covers MoneyCost.
    /// </summary>
    private bool CheckRedPoint()
    {
        bool bRedPoint = false;

        int nCurLevel = 0;
        SMDTeZhiStrengthenData TeZhiData= GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiStrengthenDataByComponent(m_Data.Component);
        if (TeZhiData == null)
        {
            nCurLevel = 0;
        }
        else
        {
            nCurLevel = TeZhiData.Level;
        }
        Tab_XingHunTeZhiLevelUp LevelUpData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(m_Data.Component * 1000 + nCurLevel);
        if (LevelUpData == null)
            return false;

        if (nCurLevel < m_Data.MaxLevel)
        {
            if (GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint >= LevelUpData.MoneyCost)
            {
                bRedPoint = true;
            }
        }
        return bRedPoint;
    }

    /// <summary>
    /// 更新特效
    /// </summary>
    private void UpdateEffect()
    {
        if (m_Data != null && m_Item != null)
        {
            // All effects are turned off first, so at most one stays active.
            for (int i = 0; i < m_EffectRootTr.childCount; ++i)
            {
                m_EffectRootTr.GetChild(i).gameObject.SetActive(false);
            }

            // EffectRoot children are ordered by quality starting at 2. Example: Quality 2 selects
            // child 0 and Quality 5 selects child 3; lower qualities clamp to child 0.
            int nIndex = m_Data.Quality - 2;
            if (nIndex < 0) nIndex = 0;
            m_EffectRootTr.GetChild(nIndex).gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < m_EffectRootTr.childCount; ++i)
            {
                m_EffectRootTr.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public void ItemBtnOnClick()
    {
        if (m_Item == null)
        {
            UIManager.ShowUI(UIInfo.TeZhiBagUI, null);
        }
        else
        {
            bool bIsLeft = true;
            Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            if (vPos.x > 0)
            {
                vPos.x -= m_Icon.width / 2f;
                bIsLeft = false;
            }
            else
            {
                vPos.x += m_Icon.width / 2f;
            }
            vPos.y += m_Icon.height / 2f;

            // Shares the clicked item through PlayerDataPool for other UI to read.
            GameManager.gameManager.PlayerDataPool.TeZhiItem = m_Item;
        }
    }
}
