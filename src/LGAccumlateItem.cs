/*
 * Drives one selectable entry in a list of accumulation types: it shows the type's name, icon,
 * current level and red point, and keeps a selection effect in step with its toggle. Init binds
 * the entry to a type id, and SetValue selects it from outside. Toggle changes go through
 * OnTogLGAccumlateItem into RefreshInfo, which fires Event_LingGangAccPageRefresh with the type id
 * only while the entry is selected. Every entry listens for Event_LingGangXLingLvUp, and the one
 * whose id matches updates its level text.
 */
using Shark;
using UnityEngine;

public class LGAccumlateItem : ComponentBase
{
    /// <summary>
    /// Widgets and the effect root are bound by InitInspector from the attribute list. m_TypeId is
    /// set by Init and is the key for every text, sprite and data lookup.
    /// </summary>
    private UILabel m_LabName;//离右下角的白字
    private UILabel m_LabLv;
    private UISprite m_SprLing;
    private UISprite m_SprRedPoint;
    private UIToggle m_TogLGAccumlateItem;
    private GameObject m_EffectRoot;
    private int m_TypeId;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }
    
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, RefreshXLingLvUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, RefreshXLingLvUp);
    }

    public override void OnDestroy()
    {
        ResetInspector();
    }

    /// <summary>
    /// 初始化各个指标面板
    /// </summary>
    /// <param name="vtype"></param>
    /// <param name="curSelectTypeId"></param>
    public void Init(int vtype, int curSelectTypeId)
    {
        // The toggle is forced off here, so an entry starts unselected even when its effect is
        // shown because it matches curSelectTypeId.
        m_TypeId = vtype;
        bool isShowEffect = curSelectTypeId == vtype;
        m_TogLGAccumlateItem.value = false;
        // The dictionary id is offset by the type, for example type 1 reads 4609 and type 3 reads
        // 4611.
        m_LabName.text = StrDictionary.GetClientDictionaryString(4609 + m_TypeId - 1);
        // For example, type 3 gives the sprite name "xltag_3".
        m_SprLing.spriteName = $"{"xltag_" }{ m_TypeId}";
        if (m_EffectRoot.activeSelf != isShowEffect)
            m_EffectRoot.SetActive(isShowEffect);
        RefreshXLingLvUp(m_TypeId);
    }

    public void RefreshInfo()
    {
        // This also runs when the toggle turns off, because onChange fires in both directions. In
        // that case the effect is hidden and no page refresh is fired.
        if (m_EffectRoot.activeSelf != m_TogLGAccumlateItem.value)
            m_EffectRoot.SetActive(m_TogLGAccumlateItem.value);
        if (!m_TogLGAccumlateItem.value)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangAccPageRefresh, m_TypeId);
    }
    /// <summary>
    /// 选择该项，并刷新主界面
    /// </summary>
    public void SetValue(int mType)
    {
        // A broadcast type id reaches all entries, and only the entry whose id matches acts on it.
        if (mType != m_TypeId)
        {
            return;
        }
        //1.Accumlate界面也需要刷新右侧内容
        //2.有按需更改的刷新才行
        if (!m_TogLGAccumlateItem.value)
            m_TogLGAccumlateItem.value = true;//select然后回调刷新主界面
        else
            RefreshInfo();//刷新数据，还要刷新右边页面
    }
    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        m_LabName = attributeList.m_lstLabel[0];//离右下角的白字
        m_LabLv = attributeList.m_lstLabel[1];
        m_SprLing = attributeList.m_lstSprite[0];
        m_SprRedPoint = attributeList.m_lstSprite[1];
        // Index 0 holds the toggle's GameObject and index 1 the effect root. Labels 0 and 1 are
        // the name and level, and sprites 0 and 1 are the icon and red point.
        m_EffectRoot = attributeList.m_lstGameObj[1];
        m_TogLGAccumlateItem = attributeList.m_lstGameObj[0].GetComponent<UIToggle>();
        m_TogLGAccumlateItem.onChange.Add(new EventDelegate(OnTogLGAccumlateItem));
        // The group name ties this effect to the entry so that ResetInspector can remove it by the
        // same name.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_01_qieye", m_EffectRoot, 0, "LGAccumlateItemEffect");//至于m_LabLv，默认不隐藏
    }

    /// <summary>
    /// 所有指针指向null，key-value数据清空
    /// </summary>
    private void ResetInspector()
    {
        m_LabName = null;//离右下角的白字
        m_LabLv = null;
        m_SprLing = null;
        m_SprRedPoint = null;
        m_TogLGAccumlateItem = null;
        m_EffectRoot = null;
        EffectManager.Instance.RemoveByGroupName("LGAccumlateItemEffect");//移除特效
    }

    private void OnTogLGAccumlateItem()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        RefreshInfo();
    }

    /// <summary>
    /// 强化灵刚灵刚页面复用
    /// </summary>
    private void RefreshXLingLvUp(int vType)
    {
        if (m_TypeId == vType)
        {
            // Only the matching entry reads its level. Every entry that gets the event still
            // recomputes its red point below.
            int lv = GameManager.gameManager.PlayerDataPool.LingGangData.GetLGXuLingCurLv(m_TypeId);
            m_LabLv.text = StrDictionary.GetClientDictionaryString(2110006, lv);
        }
        RefreshXLingRedPoint();
    }

    /// <summary>
    /// 蓄灵红点
    /// </summary>
    private void RefreshXLingRedPoint()
    {
        m_SprRedPoint.enabled =GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLGXuLingRedPoint(m_TypeId);
    }
}
