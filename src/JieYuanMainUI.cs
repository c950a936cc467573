/*
 * Runs a ten-slot equipment screen and a scrolling bag grid, both built from the player's
 * JieYuanData. Awake binds the serialized objects by fixed list index and sets up lock markers,
 * slot labels and effect anchors. It then creates a wrap-content helper whose render callback
 * fills bag rows, registers the event handlers and does a full refresh. RefreshContent rebuilds
 * bag rows, equipped slots, red dots, combat power, money and slot labels, and later steps read
 * the slot states that RefreshEquip sets. Buttons open related screens or item tips, and OnDisable
 * removes the same five handlers that OnEnable adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.Item;
using Shark;
using UnityEngine;

public class JieYuanMainUI : ComponentBase
{
    /*UI*/
    private UICustomWrapContent m_WrapContent = null;
    private GameObject m_LevelUpBtnRedPoint = null;
    private GameObject m_DecomposeRedPoint = null;
    private GameObject m_DecomposeEffectPoint = null;
    /// <summary>
    /// All per-slot arrays hold ten entries, and index i belongs to component value i + 1.
    /// Component 3 therefore lives at index 2 in m_LockGo, m_Equip, m_Effects, m_EquipRedPoints,
    /// m_ComponentLabel and m_LockLevelLabel.
    /// </summary>
    private GameObject[] m_LockGo = new GameObject[10];
    private JieYuanItemCtrl[] m_Equip = new JieYuanItemCtrl[10];
    private UILabel m_MoneyLabel = null;
    private UILabel m_CombatPowerLabel = null;
    private UILabel[] m_LockLevelLabel = new UILabel[10];
    private GameObject[] m_Effects = new GameObject[10];
    private GameObject m_JieSoulRedPoint = null;
    private GameObject m_ScaleEffectPoint = null;
    private GameObject[] m_EquipRedPoints = new GameObject[10];
    private GameObject[] m_ComponentLabel = new GameObject[10];
    /// <summary>
    /// Stays true until the first RefreshEquip finishes, so the opening refresh lays out equipped
    /// items without the one-shot equip flash.
    /// </summary>
    private bool isFirstOpenUI = true;
    /// <summary>
    /// These prefab names are loaded from the WSUIeffect/ folder for the one-shot equip flash and
    /// the decompose effect.
    /// </summary>
    private string EQUIP_EFFECT_NAME = "WS_UI_jieyuan_05_01";
    private string EQUIPJIEXIN_EFFECT_NAME = "WS_UI_jieyuan_05_02";
    private string DECOMPOSE_EFFECT_NAME = "WS_UI_Wuhun_05_Fenjie";

    private UIButton m_GoldItem;
    /// <summary>
    /// Looping slot-effect prefabs that CreateEffect picks by component group and quality; each
    /// group uses its own subset of qualities.
    /// </summary>
    const string FAYUAN_BLUE = "WS_UI_jieyuan_02_01";
    const string FAYUAN_PURPLE = "WS_UI_jieyuan_02_02";
    const string FAYUAN_ORANGE = "WS_UI_jieyuan_02_03";
    const string FAYUAN_RED = "WS_UI_jieyuan_02_04";
    const string FAYUAN_JIN = "WS_UI_jieyuan_02_05";
    const string TIANXIN_PURPLE = "WS_UI_jieyuan_03_01";
    const string TIANXIN_ORANGE = "WS_UI_jieyuan_03_02";
    const string TIANXIN_RED = "WS_UI_jieyuan_03_03";
    const string TIANXIN_JIN = "WS_UI_jieyuan_03_04";
    const string JIEXIN_ORANGE = "WS_UI_jieyuan_04_01";
    const string JIEXIN_RED = "WS_UI_jieyuan_04_02";
    const string JIEXIN_JIN = "WS_UI_jieyuan_04_03";

    private UIWrapContentHelper m_WrapContentHelper = null;
    /// <summary>
    /// Bag items are split into rows of BAG_COLUMNS so one wrap-content entry renders one row;
    /// RefreshBag replaces the whole list.
    /// </summary>
    private List<List<SMDJieYuanItemUnit>> m_BagList = new List<List<SMDJieYuanItemUnit>>();
    private List<SMDJieYuanItemUnit> m_EquipList = new List<SMDJieYuanItemUnit>();
    private const int BAG_COLUMNS = 5;
    private const int BAG_CAPACITY = 240;

    /// <summary>
    /// Added to the gold button's UIRoot-local position so the item tips open beside the button
    /// rather than on it.
    /// </summary>
    private Vector3 m_TipsOffset = new Vector3(-78, 22);

    /// <summary>
    /// Read on each access rather than cached, so it always points at the JieYuanData the player
    /// data pool currently holds.
    /// </summary>
    private JieYuanData JieYuanData { get { return GameManager.gameManager.PlayerDataPool.JieYuanData; } }


    /*---INIT---*/
    #region
    private void InitInspector()
    {
        // Everything is bound by position in the inspector lists, so the prefab's list order must
        // match. Objects 0–2 are the wrap content, the level-up red dot and the decompose effect
        // anchor. Then come 3–12 lock markers, 13–22 equip slots, 23–32 effect anchors, 33 and 34
        // the two single points, 35–44 slot red dots, 45–54 slot labels and 55 the decompose red
        // dot.
        var _attrList = GetAttrList();

        List<GameObject> _gameObjs = _attrList.m_lstGameObj;
        List<UILabel> _labels = _attrList.m_lstLabel;
        List<UIButton> _btns = _attrList.m_lstUIButton;

        /*GameObj*/
        m_WrapContent = _gameObjs[0].GetComponent<UICustomWrapContent>();
        m_LevelUpBtnRedPoint = _gameObjs[1];
        m_DecomposeEffectPoint = _gameObjs[2];
        int i = 0;
        for (i = 0; i < m_LockGo.Length; i++)
        {
            m_LockGo[i] = _gameObjs[3 + i];
        }
        for (i = 0; i < m_Equip.Length; i++)
        {
            // Equip slots are used later only through the JieYuanItemCtrl that CheckAndAddComp
            // returns for each slot object.
            m_Equip[i] = CheckAndAddComp<JieYuanItemCtrl>(_gameObjs[3 + m_LockGo.Length + i], true);
        }
        for (i = 0; i < m_Effects.Length; i++)
        {
            m_Effects[i] = _gameObjs[3 + m_LockGo.Length + m_Equip.Length + i];
        }
        m_JieSoulRedPoint = _gameObjs[3 + m_LockGo.Length + m_Equip.Length + m_Effects.Length];
        m_ScaleEffectPoint = _gameObjs[3 + m_LockGo.Length + m_Equip.Length + m_Effects.Length + 1];
        for (i = 0; i < m_EquipRedPoints.Length; i++)
        {
            // The hard-coded 35 continues straight after index 34 used for m_ScaleEffectPoint, so
            // resizing any slot array also shifts these offsets.
            m_EquipRedPoints[i] = _gameObjs[35 + i];
        }
        for (i = 0; i < m_ComponentLabel.Length; i++)
        {
            m_ComponentLabel[i] = _gameObjs[45 + i];
        }
        m_DecomposeRedPoint = _gameObjs[55];
        /*Labels*/
        m_MoneyLabel = _labels[0];
        m_CombatPowerLabel = _labels[1];
        for (i = 0; i < m_LockLevelLabel.Length; i++)
        {
            // Labels 2–11 are the lock-level captions, in the same slot order as m_LockGo.
            m_LockLevelLabel[i] = _labels[2 + i];
        }

        /*Btns*/
        _btns[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        _btns[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
        _btns[2].onClick.Add(new EventDelegate(OnSuitBtnClick));
        _btns[3].onClick.Add(new EventDelegate(OnDecomposeBtnClick));
        _btns[4].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        _btns[5].onClick.Add(new EventDelegate(OnJieSoulBtnClick));
        _btns[6].onClick.Add(new EventDelegate(OnLevelUpInfoBtnClick));
        _btns[7].onClick.Add(new EventDelegate(OnAttrInfoBtnClick));
        // Only this delegate carries the button's GameObject, which OnGoldItemClick needs to place
        // its tips.
        _btns[8].onClick.Add(new EventDelegate(OnGoldItemClick, _btns[8].gameObject));
        _btns[9].onClick.Add(new EventDelegate(OnGetJieYuanBtnClick));
    }

    public override void Awake()
    {
        // InitInspector must run first because the Init calls below and UIWrapContentHelper.Create
        // read the fields it fills.
        InitInspector();
        InitLockGo();
        InitComponentLabel();
        InitEquipEffect();

        m_WrapContentHelper = UIWrapContentHelper.Create(m_WrapContent);
        m_WrapContentHelper.OnRenderEvent = OnRenderWrapContent;

        // Handlers are registered and the first full refresh runs only after the helper exists,
        // because RefreshBag calls into m_WrapContentHelper.
        OnEnable();
        Start();
    }

    void Start()
    {
        RefreshContent();
    }

    public override void OnDestroy()
    {
        // Handlers are removed before the fields are nulled, so a late event cannot run refresh
        // code against cleared references.
        OnDisable();

        m_WrapContent = null;
        m_LevelUpBtnRedPoint = null;
        m_DecomposeRedPoint = null;
        m_DecomposeEffectPoint = null;
        m_LockGo = null;
        m_Equip = null;
        m_MoneyLabel = null;
        m_CombatPowerLabel = null;
        m_LockLevelLabel = null;
        m_Effects = null;
        m_JieSoulRedPoint = null;
        m_ScaleEffectPoint = null;
        m_EquipRedPoints = null;
        m_ComponentLabel = null;
        m_WrapContentHelper = null;

        // The two lists are emptied rather than nulled, so code that reads m_BagList.Count still
        // finds a list.
        m_BagList.Clear();
        m_EquipList.Clear();
    }

    public override void OnEnable()
    {
        // RefreshContent receives an item guid; a nonzero guid lets RefreshEquip play the equip
        // flash on the slot holding that item.
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_JieYuanRefreshEquipAndBag, RefreshContent);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJieYuanPoint, RefreshMoney);
        CEventManager.Instance.RegisterEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddJieSoulStone, RefreshRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JieYuanDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_JieYuanRefreshEquipAndBag, RefreshContent);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJieYuanPoint, RefreshMoney);
        CEventManager.Instance.UnRegisterEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, OnLevelUpSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddJieSoulStone, RefreshRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JieYuanDecomposeSuccess, OnDecomposeSuccess);
    }

    private void InitLockGo()
    {
        int i = 0;
        for (i = 0; i < m_LockGo.Length; i++)
        {
            // The lock marker and its caption show while the player level is below the slot's
            // unlock level. With unlock level 80, a level 50 player sees both and a level 80
            // player sees neither.
            int _unLockLevel = JieYuanData.m_UnLockLevel[i];
            int _playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            m_LockGo[i].SetActive(_playerLevel < _unLockLevel);
            m_LockLevelLabel[i].gameObject.SetActive(_playerLevel < _unLockLevel);
            // Unlock levels above 350 are shown minus 350. A value of 360 displays as 10 followed
            // by Utils.Ji, while 80 displays as 80 followed by it.
            if (_unLockLevel > 350)
            {
                m_LockLevelLabel[i].text = (_unLockLevel - 350) + Utils.Ji;
            }
            else
            {
                m_LockLevelLabel[i].text = _unLockLevel + Utils.Ji;
            }

        }
    }

    private void InitEquipEffect()
    {
        for (int i = 0; i < m_Effects.Length; i++)
        {
            // Destroys the child components under each effect anchor, clearing earlier effects so
            // RefreshEquip can recreate them without stacking duplicates.
            ComponentTools.DestroyChildrenComponents(m_Effects[i].transform, this);
        }
    }

    private void InitComponentLabel()
    {
        for (int i = 0; i < m_ComponentLabel.Length; i++)
        {
            int _unLockLevel = JieYuanData.m_UnLockLevel[i];
            int _playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // Slot labels follow the opposite rule to the lock markers and show only once the
            // player level reaches the unlock level.
            m_ComponentLabel[i].SetActive(_playerLevel >= _unLockLevel);

            // Each label object must have children named Name and Level; the Name text comes from
            // component value i + 1.
            UILabel _nameLabel = m_ComponentLabel[i].transform.Find("Name").GetComponent<UILabel>();
            string _levelStr = JieYuanData.GetJieYuanComponentName((EJieYuanComponent)(i + 1));
            _nameLabel.text = _levelStr;
        }
    }

    #endregion 

    /*UI交互*/
    #region

    private void RefreshContent(long guid = 0)
    {
        // The order matters. RefreshEquip decides which slot objects are active, and
        // RefreshEquipRedPoints and RefreshComponentLabel then read those activeSelf states.
        RefreshBag();
        RefreshEquip(guid);
        RefreshEquipRedPoints();
        RefreshCombatPower();
        RefreshRedPoint();
        RefreshMoney();
        RefreshComponentLabel();
    }

    private void RefreshBag()
    {
        // The scroll is reset before the rows are replaced, and the helper is then told to render
        // 48 entries. Entries past m_BagList.Count render as rows of empty slots in
        // OnRenderWrapContent.
        m_WrapContentHelper.ResetScroll();
        m_BagList = GetBagList();
        m_WrapContentHelper.Refresh(48);
    }

    private void RefreshEquip(long guid = 0)
    {
        m_EquipList = GetEquipList();
        for (int i = 0; i < m_Equip.Length; i++)
        {
            // Every slot is hidden and every anchor cleared first, so a slot stays hidden unless
            // some equipped item maps to it.
            m_Equip[i].gameObject.SetActive(false);
        }
        InitEquipEffect();
        for (int i = 0; i < m_EquipList.Count; i++)
        {
            var _data = m_EquipList[i];
            if (_data != null)
            {
                var _dataConfig = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(_data.Id);
                if (_dataConfig != null)
                {
                    // Only components 1 to 10 map to a slot, and an item whose config gives 0 or
                    // 11 is skipped. Component 4, for example, uses m_Equip[3] and m_Effects[3];
                    // if two items share a component, the later one in the list overwrites the
                    // slot.
                    if (_dataConfig.Component >= 1 && _dataConfig.Component < 11)
                    {
                        JieYuanItemCtrl _item = null;
                        GameObject _effect = null;

                        _item = m_Equip[_dataConfig.Component - 1];
                        _effect = m_Effects[_dataConfig.Component - 1];

                        if (_item != null)
                        {
                            _item.gameObject.name = _data.Id.ToString();
                            _item.gameObject.SetActive(true);
                            _item.ChangeItem(_data, false, true);
                            _item.bIsGetPath = true;
                            _item.SetBtnOnDoubleClick();
                            _item.ShowNewTitle(false);
                            _item.SetLevelLabel(string.Empty);
                        }

                        if (_effect != null)
                        {
                            // The looping quality effect is recreated on every refresh because
                            // InitEquipEffect cleared it above.
                            CreateEffect((EJieYuanComponent)_dataConfig.Component, (EEquipQuality)_dataConfig.Quality, _effect);

                            // The one-shot flash needs three things: the first refresh is over, a
                            // guid was passed, and this slot's item guid matches it. The JieXin
                            // component uses its own flash prefab.
                            if (isFirstOpenUI == false)
                            {
                                if (guid != 0)
                                {
                                    if (_data.Guid == guid)
                                    {
                                        if ((int)EJieYuanComponent.EJieYuanComponent_JieXin == _dataConfig.Component)
                                        {
                                            EffectManager.Instance.CreateEffect("WSUIeffect/" + EQUIPJIEXIN_EFFECT_NAME, _effect, 0, EQUIPJIEXIN_EFFECT_NAME, 1000);
                                        }
                                        else
                                        {
                                            EffectManager.Instance.CreateEffect("WSUIeffect/" + EQUIP_EFFECT_NAME, _effect, 0, EQUIP_EFFECT_NAME, 1000);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Cleared only after the loop, so every slot in the opening refresh is built without the
        // flash.
        if (isFirstOpenUI)
        {
            isFirstOpenUI = false;
        }
    }

    private void RefreshCombatPower()
    {
        m_CombatPowerLabel.text = JieYuanData.GetTotalCombatPowerByEquip().ToString();
    }

    private void RefreshRedPoint()
    {
        // Each red dot's visibility comes straight from its data check, so calling this again
        // after a data change is enough to update all three.
        m_LevelUpBtnRedPoint.SetActive(JieYuanData.CheckLevelUpBtnRedPoint());
        m_JieSoulRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.JieSoulStoneData.CanShowRedPoint());
        m_DecomposeRedPoint.SetActive(JieYuanData.CheckDecomposeRedPoint());
    }

    private void RefreshMoney()
    {
        m_MoneyLabel.text = GameManager.gameManager.PlayerDataPool.JieYuanData.SetMoneyCount();
    }

    private void RefreshEquipRedPoints()
    {
        for (int i = 0; i < m_EquipRedPoints.Length; i++)
        {
            // All slot red dots are reset first. Each one then turns on only if its slot is empty
            // after RefreshEquip and FindItemByComponetInBag returns true for component i + 1.
            m_EquipRedPoints[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < m_Equip.Length; i++)
        {
            if (m_Equip[i].gameObject.activeSelf == false)
            {
                if (JieYuanData.FindItemByComponetInBag((EJieYuanComponent)(i + 1)))
                {
                    m_EquipRedPoints[i].SetActive(true);
                }
            }
        }
    }

    private void RefreshComponentLabel()
    {
        for (int i = 0; i < m_Equip.Length; i++)
        {
            GameObject _gameObj = m_ComponentLabel[i];
            UILabel _levelLabel = _gameObj.transform.Find("Level").GetComponent<UILabel>();
            // Filled slots show the component's strengthen level, as in Lv.5, while empty slots
            // show the component type name instead.
            if (m_Equip[i].gameObject.activeSelf)
            {
                int _strengthenLevel = JieYuanData.GetJieYuanStrengthenLevel(i + 1);
                _levelLabel.text = string.Format("Lv.{0}", _strengthenLevel);
            }
            else
            {
                string _type = JieYuanData.GetJieYuanComponentTypeName((EJieYuanComponent)(i + 1));
                _levelLabel.text = string.Format("{0}", _type);
            }
        }
    }

    /*刷新整个组件的强化等级*/
    private void UpdateComponentLevel(int nComponent)
    {
        // Components are 1-based, and values outside 1..10 return early instead of indexing past
        // m_ComponentLabel.
        int _idx = nComponent - 1;
        if (_idx < 0 || _idx >= m_ComponentLabel.Length)
        {
            return;
        }

        GameObject _gameObj = m_ComponentLabel[_idx];
        if (_gameObj != null)
        {
            // Unlike RefreshComponentLabel, this writes the level whether or not the slot
            // currently holds an item.
            UILabel _levelLabel = _gameObj.transform.Find("Level").GetComponent<UILabel>();

            int _strengthenLevel = JieYuanData.GetJieYuanStrengthenLevel(nComponent);
            _levelLabel.text = string.Format("Lv.{0}", _strengthenLevel);
        }
    }

    /*装备后创建特效*/
    private void CreateEffect(EJieYuanComponent nComponent, EEquipQuality nQuality, GameObject nEffectPoint)
    {
        // Components fall into three groups, each with its own prefab family. A quality with no
        // case in its group creates no effect, for example a Blue item on Heart, Bravery or Bone,
        // or a Blue or Purple item on JieXin.
        switch (nComponent)
        {
            case EJieYuanComponent.EJieYuanComponent_Left:
            case EJieYuanComponent.EJieYuanComponent_Right:
            case EJieYuanComponent.EJieYuanComponent_Head:
            case EJieYuanComponent.EJieYuanComponent_Yao:
            case EJieYuanComponent.EJieYuanComponent_FootLeft:
            case EJieYuanComponent.EJieYuanComponent_FootRight:
                switch (nQuality)
                {
                    case EEquipQuality.EEquipQuality_Blue:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + FAYUAN_BLUE, nEffectPoint, 0, FAYUAN_BLUE, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Purple:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + FAYUAN_PURPLE, nEffectPoint, 0, FAYUAN_PURPLE, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Orange:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + FAYUAN_ORANGE, nEffectPoint, 0, FAYUAN_ORANGE, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Red:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + FAYUAN_RED, nEffectPoint, 0, FAYUAN_RED, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Gold:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + FAYUAN_JIN, nEffectPoint, 0, FAYUAN_JIN, -1);
                        break;
                }
                break;
            case EJieYuanComponent.EJieYuanComponent_Heart:
            case EJieYuanComponent.EJieYuanComponent_Bravery:
            case EJieYuanComponent.EJieYuanComponent_Bone:
                switch (nQuality)
                {
                    case EEquipQuality.EEquipQuality_Purple:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + TIANXIN_PURPLE, nEffectPoint, 0, TIANXIN_PURPLE, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Orange:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + TIANXIN_ORANGE, nEffectPoint, 0, TIANXIN_ORANGE, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Red:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + TIANXIN_RED, nEffectPoint, 0, TIANXIN_RED, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Gold:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + TIANXIN_JIN, nEffectPoint, 0, TIANXIN_JIN, -1);
                        break;
                }
                break;
            case EJieYuanComponent.EJieYuanComponent_JieXin:
                switch (nQuality)
                {
                    case EEquipQuality.EEquipQuality_Orange:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + JIEXIN_ORANGE, nEffectPoint, 0, JIEXIN_ORANGE, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Red:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + JIEXIN_RED, nEffectPoint, 0, JIEXIN_RED, -1);
                        break;
                    case EEquipQuality.EEquipQuality_Gold:
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + JIEXIN_JIN, nEffectPoint, 0, JIEXIN_JIN, -1);
                        break;
                }
                break;
        }
    }

    /*获得绑定数据*/
    private List<List<SMDJieYuanItemUnit>> GetBagList()
    {
        // Works on a copy, so sorting with JieYuanData.CompareTo leaves the order of
        // JieYuanData.BagList unchanged.
        List<SMDJieYuanItemUnit> _sourceList = new List<SMDJieYuanItemUnit>();
        _sourceList.AddRange(JieYuanData.BagList);
        _sourceList.Sort(JieYuanData.CompareTo);

        // Splits the sorted items into full rows plus one partial row. With 12 items, _row is 2
        // and _extraCount is 2, giving rows 0–4, 5–9 and 10–11; with no items the result is an
        // empty list.
        int _row = _sourceList.Count / BAG_COLUMNS;
        int _extraCount = _sourceList.Count % BAG_COLUMNS;
        List<List<SMDJieYuanItemUnit>> _bindData = new List<List<SMDJieYuanItemUnit>>();
        for (int i = 0; i < _row; i++)
        {
            List<SMDJieYuanItemUnit> _newRow = new List<SMDJieYuanItemUnit>();
            for (int j = 0; j < BAG_COLUMNS; j++)
            {
                _newRow.Add(_sourceList[i * BAG_COLUMNS + j]);
            }
            _bindData.Add(_newRow);
        }
        if (_extraCount > 0)
        {
            List<SMDJieYuanItemUnit> _newRow = new List<SMDJieYuanItemUnit>();
            for (int i = 0; i < _extraCount; i++)
            {
                _newRow.Add(_sourceList[_row * BAG_COLUMNS + i]);
            }
            _bindData.Add(_newRow);
        }

        return _bindData;
    }

    private List<SMDJieYuanItemUnit> GetEquipList()
    {
        // Returns a new list holding the same item references, so m_EquipList is a separate list
        // from JieYuanData.EquipList.
        var _sourceList = new List<SMDJieYuanItemUnit>();
        _sourceList.AddRange(JieYuanData.EquipList);

        return _sourceList;
    }

    private void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        // Called by the wrap-content helper for each visible row object, with nIndex as the row
        // number into m_BagList.
        if (vObj == null)
        {
            return;
        }

        // Each row object must have at least BAG_COLUMNS children, and each child is one bag slot
        // whose JieYuanItemCtrl is filled from the row's item or cleared.
        if (nIndex < m_BagList.Count)
        {
            vObj.SetActive(true);
            var _row = m_BagList[nIndex];
            if (_row != null)
            {
                for (int i = 0; i < BAG_COLUMNS; i++)
                {
                    GameObject _item = vObj.transform.GetChild(i).gameObject;
                    _item.SetActive(true);
                    // Slots past the end of a partial row are cleared with ChangeItem() and get no
                    // highlight.
                    if (i < _row.Count)
                    {
                        var _slotItemData = _row[i];
                        if (_slotItemData != null)
                        {
                            _item.gameObject.name = _slotItemData.Id.ToString();
                            CheckAndAddComp<JieYuanItemCtrl>(_item, true).ChangeItem(_slotItemData);
                            CheckAndAddComp<JieYuanItemCtrl>(_item, true).bIsGetPath = true;

                            // ShowBetterEffect is on only when the item's component is 1..10, the
                            // player has reached that slot's unlock level, and
                            // JieYuanData.CheckEquip returns false for the item.
                            int _component = JieYuanData.GetJieYuanComponent(_slotItemData);
                            if (_component >= 1 && _component < 11)
                            {
                                int _playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                                int _unLockLevel = JieYuanData.m_UnLockLevel[_component - 1];
                                if (_playerLevel >= _unLockLevel)
                                {
                                    CheckAndAddComp<JieYuanItemCtrl>(_item, true).ShowBetterEffect(!JieYuanData.CheckEquip(_slotItemData));
                                }
                                else
                                {
                                    CheckAndAddComp<JieYuanItemCtrl>(_item, true).ShowBetterEffect(false);
                                }
                            }
                            else
                            {
                                CheckAndAddComp<JieYuanItemCtrl>(_item, true).ShowBetterEffect(false);
                            }

                            // Double-click handling is set only on slots that hold an item;
                            // cleared slots skip it.
                            CheckAndAddComp<JieYuanItemCtrl>(_item, true).SetBtnOnDoubleClick();
                        }
                    }
                    else
                    {
                        CheckAndAddComp<JieYuanItemCtrl>(_item, true).ChangeItem();
                        CheckAndAddComp<JieYuanItemCtrl>(_item, true).ShowBetterEffect(false);
                    }
                }
            }
        }
        else
        {
            // Indices past the data rows still render, as rows of BAG_COLUMNS empty slots, so the
            // grid keeps the length passed to Refresh.
            vObj.SetActive(true);
            for (int i = 0; i < BAG_COLUMNS; i++)
            {
                GameObject _item = vObj.transform.GetChild(i).gameObject;
                _item.SetActive(true);
                CheckAndAddComp<JieYuanItemCtrl>(_item, true).ChangeItem();
                CheckAndAddComp<JieYuanItemCtrl>(_item, true).ShowBetterEffect(false);
            }
        }
    }

    private void OnLevelUpSuccess(GC_JieYuanLevelUp_Ret vMsg = null)
    {
        // A level-up refreshes only the level-up red dot and, when a message arrives, the level
        // label of that one component, not the whole screen.
        m_LevelUpBtnRedPoint.SetActive(JieYuanData.CheckLevelUpBtnRedPoint());

        if (vMsg != null)
        {
            UpdateComponentLevel(vMsg.Component);
        }
    }

    private void OnDecomposeSuccess()
    {
        m_DecomposeRedPoint.SetActive(JieYuanData.CheckDecomposeRedPoint());
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_WUHUN_GET_AUDIO, 1f);
        // The decompose effect on this screen plays only when UIManager does not currently return
        // the decompose screen.
        GameObject _decomposeGO = UIManager.GetUIByUIInfo(UIInfo.JieYuanDecomposeUI);
        if (_decomposeGO == null)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/" + DECOMPOSE_EFFECT_NAME, m_DecomposeEffectPoint, 0, DECOMPOSE_EFFECT_NAME, 2000);
        }
    }

    /*---UI 交互---*/
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_CLORE_BTN_AUDIO, 1f);

        // Slot effects are cleared before CG_RefreshJieYuanNewStat_Ask is sent and the screen
        // closes.
        InitEquipEffect();
        CG_RefreshJieYuanNewStat_Ask _info = new CG_RefreshJieYuanNewStat_Ask();
        NetworkSystem.Instance.SendMessage(_info);
        UIManager.CloseUI(UIInfo.JieYuanMainUI);
    }
    public void OnHelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO, 1f);

        string _Description = StrDictionary.GetClientDictionaryString(25502);
        // The dictionary text holds line breaks as the two characters backslash and n; they become
        // real newlines for the help box.
        _Description = _Description.Replace("\\n", "\n");
        string _title = StrDictionary.GetClientDictionaryString(25501);
        HelpTipsUI.OpenWaitBox(_Description, _title);
    }
    public void OnSuitBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO, 1f);
        UIManager.ShowUI(UIInfo.JieYuanSuitUI);
    }
    public void OnDecomposeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO, 1f);
        UIManager.ShowUI(UIInfo.JieYuanDecomposeUI);
    }
    public void OnLevelUpBtnClick()
    {
        UIManager.ShowUI(UIInfo.JieYuanLevelUpUI);
    }
    public void OnJieSoulBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO, 1f);
        UIManager.ShowUI(UIInfo.JieSoulStoneUI);
    }
    public void OnLevelUpInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO, 1f);
        UIManager.ShowUI(UIInfo.JieYuanStrengthenUI);
    }

    public void OnAttrInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO, 1f);
        UIManager.ShowUI(UIInfo.JieYuanAttrInfoUI);
    }

    public void OnGetJieYuanBtnClick()
    {
        //跃迁
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_UNIVERSAL_DIALOGUE_OPEN_AUDIO, 1f);

        // The tab event is fired from the open callback so the Diamond screen exists to receive
        // it; the callback fires it whatever bSuccess says.
        UIManager.ShowUI(UIInfo.Diamond, new UILoadTask.OnOpenUIDelegate((bSuccess, vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, (int)DiamondMallTabBtn.YUE_QIAN);
        }));
    }

    void OnGoldItemClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_UNIVERSAL_DIALOGUE_OPEN_AUDIO, 1f);
        // Only ItemId is set on this new CItem before it goes to the common item tips.
        CItem _item = new CItem();
        _item.ItemId = 160000068;

        // Converts the button's world position into the first UIRoot's local space and shifts it
        // by m_TipsOffset. A button at local (100, -40) places the tips at (22, -18).
        Vector3 _pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        _pos += m_TipsOffset;

        Singleton<TipsManager>.Instance.ShowCommonItemTips(_item, false, _pos);
    }
    #endregion
}
