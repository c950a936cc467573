/*
 * Drives one selectable level-limit entry in a list, filled from either a Tab_CopySceneMoNengFeiXu
 * row through Init or a Tab_XueShiBaoKu row through InitByCard. Awake binds the widgets by index
 * from the AttributeList and hooks the button, so it must run before either init call. A click
 * fires a clear-all event, then fires the entry's level limit, then marks this entry with
 * SetSelectTrue. Which pair of events is fired depends on which init method filled the entry.
 */
using UnityEngine;
using Shark;

public class MopLinitItem : ComponentBase
{
    private UILabel m_NumLabel;
    private UILabel m_LevelLabel;
    private GameObject m_Select;      /// 选中标签
    private GameObject m_Lock;      /// 未解锁显示标签       
    private UILabel m_TitleLabel;       
    private UISprite m_BgIcon;       
    private GameObject m_DianFeng;

    private Tab_CopySceneMoNengFeiXu m_Data;         /// 对应副本数据
    private Tab_XueShiBaoKu m_CardData;             


    private AttributeList list;

    public override void Awake()
    { 
        list = GetAttrList();
        // Widget order in the AttributeList is fixed: the game objects are the select mark, the
        // lock and the peak marker, and the labels are the number, the level and the title.
        m_Select = list.m_lstGameObj[0];
        m_Lock = list.m_lstGameObj[1];
        m_DianFeng = list.m_lstGameObj[2];

        m_NumLabel = list.m_lstLabel[0];
        m_LevelLabel = list.m_lstLabel[1];
        m_TitleLabel = list.m_lstLabel[2];
        m_BgIcon = list.m_lstSprite[0];
        UIButton itemBtn = list.m_lstUIButton[0];
        itemBtn.onClick.Add(new EventDelegate(LimiItemBtnOnClick));
        OnEnable();
    }

    
    /// <summary>
    /// 墨念队形  Init
    /// </summary>
    /// <param name="nIndex"></param>
    /// <param name="vData"></param>
    public void Init(int nIndex ,Tab_CopySceneMoNengFeiXu vData)
    {
        m_Data = vData;
        // The number shown starts at 1, so index 0 displays as 1.
        m_NumLabel.text = (++nIndex).ToString();
        m_LevelLabel.text = vData.LevelLimit.ToString();

        /// 玩家已达到开启等级
        if(vData.LevelLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level)            
        {
            m_Lock.SetActive(false);
            m_NumLabel.gameObject.SetActive(true);            // 显示序号
        }
        ///玩家未到达开启等级
        else                                                
        {
            m_TitleLabel.color = Utils.GetColorByString("F93F4C");
            m_LevelLabel.color = Utils.GetColorByString("F93F4C");
            m_Lock.SetActive(true);
            m_NumLabel.gameObject.SetActive(false);           /// 隐藏序号
        }

    }

    /// <summary>
    /// 学识宝库的初始化
    /// </summary>
    /// <param name="nIndex"></param>
    /// <param name="vData"></param>
    public void InitByCard(int nIndex,Tab_XueShiBaoKu vData)
    {
        m_CardData = vData;
        m_NumLabel.text = (++nIndex).ToString();
        m_LevelLabel.text = m_CardData.LvlLimit.ToString();

        ///等级超过 350的，设置“350后：XX”
        
       if(m_CardData.LvlLimit > 350)
        {
            m_LevelLabel.text = (m_CardData.LvlLimit - 350).ToString();
            m_DianFeng.gameObject.SetActive(true);
        }
        if (vData.LvlLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            m_Lock.SetActive(false);
            m_NumLabel.gameObject.SetActive(true);            // 显示序号
        }
        ///玩家未到达开启等级
        else
        {
            m_TitleLabel.color = Utils.GetColorByString("F93F4C");
            m_LevelLabel.color = Utils.GetColorByString("F93F4C");
            m_Lock.SetActive(true);
            m_NumLabel.gameObject.SetActive(false);           /// 隐藏序号
        }

    }

    /// <summary>
    /// 等级选项按钮点击触发回调
    /// </summary>
    public void LimiItemBtnOnClick()
    {
        // Each click uses only one data source, and if both were set the Tab_CopySceneMoNengFeiXu
        // path wins. The clear-all event fires before SetSelectTrue, so any handler that clears
        // marks runs before this entry sets its own.
        if(m_Data != null)
        {            
            CEventManager.Instance.FireEvent(EEventType.Event_SetMopUpLimitAllFalse);   // 全部去掉标绿框并隐藏
            // 注册事件传位置消息
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateMopUpGift, m_Data.LevelLimit);
            SetSelectTrue();                                                            // 点中的打上标记并显示
        }
        else if(m_CardData != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetCardLimitAllFalse);    // 全部去掉标绿框并隐藏
            // 注册事件传位置消息
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateCardGift, m_CardData.LvlLimit);
            SetSelectTrue();                                                            // 点中的打上标记并显示
        }
        
        // The click sound plays even when neither init method has supplied data.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// 点击之后显示的对勾
    /// </summary>
    public void SetSelectTrue()
    {
        // Checking activeSelf first skips a SetActive call when the mark is already in the wanted
        // state. SetSelectFalse does the same.
        if (!m_Select.activeSelf)
        {
            m_Select.SetActive(true);
        }
    }

    /// <summary>
    /// 其他按钮，隐藏对钩
    /// </summary>
    public void SetSelectFalse()
    {
        if (m_Select.activeSelf)
        {
            m_Select.SetActive(false);
        }
    }
}
