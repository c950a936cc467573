    /*
     * Shows one player entry with a recommendation reason and lets the user add that player as a
     * friend. SetSearchitem is the entry point: it binds widgets, copies the SearchUnit's member
     * fields into properties, fills level, name, reason and icons, then refreshes the add-friend
     * sprite. The same refresh runs whenever Event_UpdateAddFreiendPanel fires.
     * AddFriendBtnOnClick checks friendship and the local player's level before adding the friend
     * and firing update events.
     */
    using System.Collections.Generic;
    using UnityEngine;
    using Shark;

    public class SearchItem : ComponentBase
    {
        #region 属性特性
        public long Guid
        {
            get; set;
        }
        public long GuildId
        {
            get; set;
        }
        public bool IsOnLine
        {
            get; set;
        }
        public int Level
        {
            get; set;
        }
        public int MenPai
        {
            get; set;
        }
        public string Name
        {
            get; set;
        }
        public int ObjId
        {
            get; set;
        }
        public int Portrait
        {
            get; set;
        }
        public int RecommendType
        {
            get; set;
        }
        public bool IsSelect
        {
            get; set;
        }
        #endregion

        #region 成员变量
        UISprite m_HeadIcon;
        UISprite m_ProfessionIcon;
        UILabel m_LevelLabel;
        UILabel m_NameLabel;
        UILabel m_RecommendType;
        GameObject m_SelectIcon;
        UISprite m_DianFengLvlBg;
        GrayUISprite m_AddFriendSprite;
        /// <summary>
        /// Filled only by SetSearchitem and passed to the head icon; it stays 0 until then.
        /// </summary>
        int m_Sex = 0;

        // 设置图标用
        string[] m_professionIcons = new string[] { "role_01", "role_02", "role_03", "role_04" };
        string m_HeadNamePrefix = "touxiang_icon_";
        #endregion

        #region 事件方法
        public override void Awake()
        {
            OnEnable();
        }

        /// <summary>
        /// Registration follows the enabled state; OnDisable removes the listener, and OnDestroy
        /// routes through OnDisable.
        /// </summary>
        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAddFreiendPanel, UpdateAddFreiendPanel);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAddFreiendPanel, UpdateAddFreiendPanel);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        /// <summary>
        /// Widgets come from fixed AttributeList slots: 0 head, 1 profession, 2 level, 3 name, 5
        /// reason, 6 select icon, 7 level background, 8 add-friend sprite; slot 4 is not read.
        /// Reordering the list breaks this mapping.
        /// </summary>
        void InitInspector()
        {
            AttributeList m_attributeList = transform.GetComponent<AttributeList>();
            List<GameObject> m_attributeGameObj = m_attributeList.m_lstGameObj;
            m_HeadIcon = m_attributeGameObj[0].GetComponent<UISprite>();
            m_ProfessionIcon = m_attributeGameObj[1].GetComponent<UISprite>();
            m_LevelLabel = m_attributeGameObj[2].GetComponent<UILabel>();
            m_NameLabel = m_attributeGameObj[3].GetComponent<UILabel>();
            m_RecommendType = m_attributeGameObj[5].GetComponent<UILabel>();
            m_SelectIcon = m_attributeGameObj[6];
            m_DianFengLvlBg = m_attributeGameObj[7].GetComponent<UISprite>();
            m_AddFriendSprite = m_attributeGameObj[8].GetComponent<GrayUISprite>();
            // The first UIButton in the list triggers AddFriendBtnOnClick.
            m_attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(AddFriendBtnOnClick));
        }

        /// <summary>
        /// Grays the sprite when Guid is already a friend and restores it otherwise; this needs
        /// InitInspector to have bound the sprite.
        /// </summary>
        public void UpdateAddFreiendPanel()
        {
            if (GameManager.gameManager.FriendManager.IsFriend(Guid))
            {
                m_AddFriendSprite.SetGray();
            }
            else
            {
                m_AddFriendSprite.ClearGray();
            }
        }

        public void SetSearchitem(SearchUnit item)
        {
            InitInspector();
            Guid = item.FriendMember.Guid;
            GuildId = item.FriendMember.GuildId;
            IsOnLine = item.FriendMember.isOnline;
            Level = item.FriendMember.Level;
            MenPai = item.FriendMember.Menpai;
            Name = item.FriendMember.Name;
            ObjId = item.FriendMember.ObjId;
            Portrait = item.FriendMember.Portrait;
            RecommendType = item.RecommendType;
            m_Sex = item.FriendMember.Sex;

            // Levels above 350 are shown offset with another background: 362 displays "12" over
            // DianFengLvl_00, while 350 displays "350" over DianFengLvl_01.
            int num = 350;
            if (Level > num)
            {
                m_LevelLabel.text = (Level - num).ToString();
                m_DianFengLvlBg.spriteName = "DianFengLvl_00";
            }
            else
            {
                m_LevelLabel.text = Level.ToString();
                m_DianFengLvlBg.spriteName = "DianFengLvl_01";
            }
            m_NameLabel.text = Name;
            // Types 0 to 4 each pick a dictionary string; any other type leaves the label's
            // earlier text.
            switch (RecommendType)
            {
                case 1:
                    m_RecommendType.text = StrDictionary.GetClientDictionaryString(1662257);
                    break;
                case 2:
                    m_RecommendType.text = StrDictionary.GetClientDictionaryString(1662258);
                    break;
                case 3:
                    m_RecommendType.text = StrDictionary.GetClientDictionaryString(1662259);
                    break;
                case 4:
                    m_RecommendType.text = StrDictionary.GetClientDictionaryString(1662260);
                    break;
                case 0:
                    m_RecommendType.text = StrDictionary.GetClientDictionaryString(2733);
                    break;
            }
            GameManager.Instance.SetHeadIcon(m_HeadIcon, MenPai, m_Sex);
            // Tens select the icon, so 10 gives index 0 ("role_01") and 40 gives index 3
            // ("role_04"); MenPai must lie in 10 to 49 to stay within the four names.
            int professionId = MenPai / 10 - 1;
            m_ProfessionIcon.spriteName = m_professionIcons[professionId];
            UpdateAddFreiendPanel();
        }

        /// <summary>
        /// SetActive is called only when the icon's state differs from IsSelect.
        /// </summary>
        public void UpdateIsSelectStatus()
        {
            if (IsSelect)
            {
                if (!m_SelectIcon.activeSelf)
                {
                    m_SelectIcon.SetActive(true);
                }
            }
            else
            {
                if (m_SelectIcon.activeSelf)
                {
                    m_SelectIcon.SetActive(false);
                }
            }
        }

        public void AddFriendBtnOnClick()
        {
            // 播放按钮音效
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

            if (GameManager.gameManager.FriendManager.IsFriend(Guid))
            {
                MessageTipManager.ShowTips(1662250);
                return;
            }
            // Selections are cleared before the level check, so they are cleared even when the add
            // is refused.
            GameManager.gameManager.FriendManager.SetAllSelectFalse();
            // Below level 125, only a tip is shown.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 125)
            {
                GameManager.gameManager.FriendManager.AddFriend(Guid);
                GameManager.gameManager.FriendManager.AddRecent(Guid, false);
                // These three events refresh the friend list, the recent list and the search
                // results.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateFriend);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecent); // 刷新最近联系人列表
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchFriend);
            }
            else
            {
                MessageTipManager.ShowTips(1662219);
            } 
        }
        #endregion
    }
