/*
 * Drives a panel for giving a backpack item to another player. Awake binds labels and objects by
 * index from the attribute list, wires thirteen buttons, builds the item-type list from
 * consecutive item ids and subscribes to two events. The chosen item id and the recipient guid are
 * shared state: the type list, the recipient list, the SendAgain event and InitName/InitType all
 * write them, and the give button reads them together with the count label to build a
 * CG_SendFlower_Ask. A stored recent sender in m_TempInfo adds one extra recipient row until it is
 * cleared. A timer created in Awake drives Update, which keeps the backpack-count label in step
 * with the backpack.
 */
using Shark;
using System;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

    public class FlowerUI : ComponentBase
    {
        #region 成员变量

        /// <summary>
        /// Shows the chosen count. OnClickGiveBtn parses this text back into FlowerCount, so it
        /// must always hold an integer.
        /// </summary>
        private UILabel m_Count;
        private UILabel m_Type;
        private UILabel m_FlowerType;
        private UILabel m_PlayerName;
        private UILabel m_Tips;
        /// <summary>
        /// Shows how many of the selected item are in the backpack. Update rewrites it only while
        /// its text parses as an integer.
        /// </summary>
        private UILabel m_ItemCount;
        private GameObject m_AnonymousBtn;//匿名按钮
        private GameObject m_Item;
        private GameObject m_Target;
        private GameObject m_NameScroll;//赠送花朵页面
        private GameObject m_TypeScroll;//选择花朵
        private GameObject m_ItemTarget;
        private KeyBoardUI m_KeyBoard;
        private UIGrid m_Grid;
        private UIGrid m_ItemGrid;

        /// <summary>
        /// Empty node created once in Awake and passed with m_Grid to HideChildren and GetChild
        /// when recipient rows are built.
        /// </summary>
        private GameObject itemRoot01;

        /// <summary>
        /// Table row of the current itemId. Its UseParam fills the tip text.
        /// </summary>
        private Tab_CommonItem vItem;

        private bool isAnonymous;

        /// <summary>
        /// Current item to give. InitFlowerUI sets a default, and OnClickItemTag and InitType
        /// change it.
        /// </summary>
        private int itemId; //花朵对应的id

        /// <summary>
        /// Filled by AddFlower. Because Dictionary.Add throws on a repeated key, two table rows
        /// with the same display name would throw.
        /// </summary>
        private Dictionary<string, int> m_ItemId;//名字对应ID
        private GameObject mKeyBoard;

        private AttributeList m_UIList;
        private UIItemCtrl ItemCtrl;

        /// <summary>
        /// Add, delete and UpdateValue keep this at 1 or more. The give button still reloads it
        /// from the label.
        /// </summary>
        private int FlowerCount = 1;
        /// <summary>
        /// Recipient guid. 0 means no recipient is chosen, and OnClickGiveBtn refuses to send.
        /// </summary>
        private long m_PlyaerId = 0;

        /// <summary>
        /// Upper and lower bounds handed to the numeric keyboard each time it opens.
        /// </summary>
        private int m_MaxNum = 9999;
        private int m_MinNum = 0;

        /// <summary>
        /// Recent sender set by SendAgain. A guid of -1 means none.
        /// </summary>
        private TempPlayerInfo m_TempInfo = new TempPlayerInfo();
        #endregion

        #region DataType

        /// <summary>
        /// m_TempInfo is a field rather than a property, so writes to its members change the stored
        /// struct and not a copy.
        /// </summary>
        public struct TempPlayerInfo
        {
            public string m_TemName;
            public long m_TemGuid;
        }

        #endregion

        /// <summary>
        /// Display mask from Utils for this panel, passed to ItemCtrl.ChangeItem on every item
        /// refresh.
        /// </summary>
        private int m_BitNum;
        #region 生命周期

        public override void Awake()
        {
            // Runs first so m_TemGuid is -1 before any recipient list is built.
            ResetTempInfo();
            m_BitNum = Utils.GetBitNumOfItemShowTypeList((int) EShowSourceType.FLOWERUI);

            // Creates the row root only once, even if Awake runs again.
            if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
            FlowerCount = 1;
            m_PlyaerId = 0;
            m_MaxNum = 9999;
            m_MinNum = 0;
            // InitFlowerUI must come before InitClick and Start, because both read objects it
            // caches: m_UIList, and m_ItemId with m_ItemGrid.
            InitFlowerUI();
            InitClick();

            // OnEnable and Start are called here directly, so the event subscriptions and the type
            // list exist as soon as Awake ends.
            OnEnable();
            Start();


            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }

        private void Start()
        {
           

            // Adds three type rows, for the base item id and the next two ids.
            AddFlower(3);
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShopValue, UpdateValue);
            CEventManager.Instance.RegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, SendAgain);

        }

        /// <summary>
        /// Handler for Event_UpdateShopValue. It clamps only from below, so num 0 or -3 becomes 1
        /// and num 7 stays 7.
        /// </summary>
        private void UpdateValue(int num)
        {
            FlowerCount = num;
            if (!(FlowerCount > 1)) FlowerCount = 1;
            m_Count.text = FlowerCount.ToString();
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShopValue, UpdateValue);
            CEventManager.Instance.UnRegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, SendAgain);

            // Indices 0 to 12 are the thirteen buttons wired in InitClick.
            for (int i = 0; i <= 12; i++)
            {
                if (m_UIList != null && m_UIList.m_lstUIButton[i])
                {
                    if (m_UIList.m_lstUIButton[i] != null)
                    {
                        m_UIList.m_lstUIButton[i].onClick.Clear();
                    }
                }
            }

            if (m_Item != null && m_Item.GetComponent<UIButton>())
            {
                m_Item.GetComponent<UIButton>().onClick.Clear();
            }

            // Clearing these makes Update return early from now on, because it checks m_ItemCount
            // for null.
            m_Count = null;
            m_Type = null;
            m_FlowerType = null;
            m_PlayerName = null;
            m_Tips = null;
            m_ItemCount = null;
            m_AnonymousBtn = null;
            m_Item = null;
            m_Target = null;
            m_NameScroll = null;
            m_TypeScroll = null;
            m_ItemTarget = null;
            m_KeyBoard = null;
            m_Grid = null;
            m_ItemGrid = null;
            vItem = null;
            m_ItemId = null;
            mKeyBoard = null;
            m_UIList = null;
            ItemCtrl = null;

        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        #endregion


        #region 初始化
        /// <summary>
        /// Button indices follow the prefab order. Two pairs share a handler (1 and 2 open the
        /// recipient list, 4 and 5 open the type list), and 3 and 6 both close the lists.
        /// </summary>
        private void InitClick()
        {
            m_UIList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseButton));
            m_UIList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickNameBtn));
            m_UIList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickNameBtn));
            m_UIList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickClose));
            m_UIList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickTypeBtn));
            m_UIList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickTypeBtn));
            m_UIList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnClickClose));

            m_UIList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickKeyBoardBtn));
            m_UIList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnClickAddCount));
            m_UIList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnClickDelCount));
            m_UIList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnClickAnonymousBtn));
            m_UIList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnClickHelpBtn));
            m_UIList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnClickGiveBtn));
        }

      
        /// <summary>
        /// Label indices 0 to 5 and object indices 0 to 8 must match the attribute list on the
        /// prefab.
        /// </summary>
        private void InitFlowerUI()
        {
            m_UIList = GetAttrList();
            m_Count = m_UIList.m_lstLabel[0];
            m_Type = m_UIList.m_lstLabel[1];
            m_FlowerType = m_UIList.m_lstLabel[2];
            m_PlayerName = m_UIList.m_lstLabel[3];
            m_Tips = m_UIList.m_lstLabel[4];
            m_ItemCount = m_UIList.m_lstLabel[5];
            m_AnonymousBtn = m_UIList.m_lstGameObj[0];
            m_Item = m_UIList.m_lstGameObj[1];
            ItemCtrl =this.CheckAndAddComp<UIItemCtrl>(m_Item);
            m_Target = m_UIList.m_lstGameObj[2];
            m_NameScroll = m_UIList.m_lstGameObj[3];
            m_TypeScroll = m_UIList.m_lstGameObj[4];
            m_ItemTarget = m_UIList.m_lstGameObj[5];
            m_KeyBoard = this.CheckAndAddComp<KeyBoardUI>(m_UIList.m_lstGameObj[6]);
            m_Grid = m_UIList.m_lstGameObj[7].GetComponent<UIGrid>();
            m_ItemGrid = m_UIList.m_lstGameObj[8].GetComponent<UIGrid>();
            // Default item. The name labels below read the same id.
            itemId = 103050001;



            m_PlayerName.text = StrDictionary.GetClientDictionaryString(1669000);
            m_Count.text = FlowerCount.ToString();
            m_FlowerType.text = DataInstance<Tab_CommonItem>.Instance.GetDataById(103050001).Name;
            m_Type.text = DataInstance<Tab_CommonItem>.Instance.GetDataById(103050001).Name;

            // The anonymous flag starts from whether the check object is visible in the prefab.
            isAnonymous = m_AnonymousBtn.activeSelf;
            vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
            m_Tips.text = StrDictionary.GetClientDictionaryString(34556, vItem.UseParam);

            // Created here because Start's AddFlower writes to it right after this method.
            m_ItemId = new Dictionary<string, int>();

            // Needs ItemCtrl, m_ItemCount and m_Tips, all bound above.
            RefresTypeview();


        }

        #endregion

        #region 数量增减
        public void OnClickCloseButton()
        {
            ResetTempInfo();
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BOOENCLOSE);
            UIManager.CloseUI(UIInfo.FlowertUI);
        }

        /// <summary>
        /// The count is capped at the backpack amount. For example, with 3 in the backpack a count
        /// of 2 becomes 3, and a count of 3 shows a tip with the amount 3 instead.
        /// </summary>
        public void OnClickAddCount() //加数量
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            int m_PackageNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            // With none in the backpack the count is left alone and a tip with the item name is
            // shown.
            if (m_PackageNum <= 0)
            {
                Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId); //2713
                if (vItem != null)
                {
                    MessageTipManager.ShowTips((int)ETipStringType.MESSAGE_SHOP_SHOPLIMIT, vItem.Name);
                }
                return;
            }
            if (FlowerCount < m_PackageNum)
            {
                FlowerCount++;
                if (!(FlowerCount > 1))
                {
                    FlowerCount = 1;
                }
                m_Count.text = FlowerCount.ToString();
            }
            else if (FlowerCount >= m_PackageNum)
            {
                Tab_CommonItem m_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
                if (m_CommonItem != null)
                {
                    // This tip appears only when the item row exists.
                    MessageTipManager.ShowTips(34632, GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId));
                    return;
                }
            }
        }

        /// <summary>
        /// Blocked when the backpack is empty, just like adding. Otherwise the count drops by one
        /// with a floor of 1, so 1 stays 1.
        /// </summary>
        public void OnClickDelCount() //减数量
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            int m_PackageNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            if (m_PackageNum <= 0)
            {
                Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId); //2713
                if (vItem != null)
                {
                    MessageTipManager.ShowTips((int)ETipStringType.MESSAGE_SHOP_SHOPLIMIT, vItem.Name);
                }
                return;
            }

            if (FlowerCount > 1)
            {
                FlowerCount--;
            }
            if (!(FlowerCount > 1))
            {
                FlowerCount = 1;
            }

            m_Count.text = FlowerCount.ToString();
        }
        #endregion

        #region 赠送花朵界面

        public void OnClickGiveBtn() //赠送花朵
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            // The count comes from the label text. int.Parse throws if that text is not an
            // integer.
            FlowerCount = int.Parse(m_Count.text);
            if (m_PlyaerId == 0)
            {
                MessageTipManager.ShowTips(34585);
                return;
            }

            if (FlowerCount <= 0)
            {
                Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId); //2713
                if (vItem != null)
                {
                    MessageTipManager.ShowTips(34631, vItem.Name);
                }
                return;
            }

            // Giving to yourself skips the online check.
            if (m_PlyaerId != Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                if (!JudgeOnline())
                {
                    MessageTipManager.ShowTips(34564);
                    return;
                }
            }

            // The recipient name sent is whatever the label shows, set by the row click, InitName
            // or SendAgain.
            CG_SendFlower_Ask msg = new CG_SendFlower_Ask();
            msg.FlowerCount = FlowerCount;
            msg.isAnonymous = isAnonymous;
            msg.MainPlayerName = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            msg.OtherPlayerId = m_PlyaerId;
            msg.OtherPlayerName = m_PlayerName.text;
            msg.FlowerId = itemId;
            NetworkSystem.Instance.SendMessage(msg);

            // Subtracts the sent amount locally before the backpack changes. When the result is 0
            // or less the label is left as is, and Update later rewrites it from the backpack.
            int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) - FlowerCount;
            if (count > 0)
            {
                m_ItemCount.text = count.ToString();
            }
        }

      
        #endregion

        #region 按钮

        public void OnClickHelpBtn() //玩法说明
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BOOEN);
            HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(34558), StrDictionary.GetClientDictionaryString(34557));
        }

        /// <summary>
        /// Flips the check object's visibility and mirrors the new state into isAnonymous, which
        /// OnClickGiveBtn sends.
        /// </summary>
        public void OnClickAnonymousBtn() //匿名
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            SetActive(m_AnonymousBtn);
            if (m_AnonymousBtn.activeSelf)
            {
                //选中匿名
                isAnonymous = true;
            }
            else
            {
                isAnonymous = false;
            }
        }

        public void OnClickNameBtn() //玩家
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            // The list is rebuilt before the toggle, so it is also rebuilt when the click hides
            // it.
            RefreshNameview();
            SetActive(m_NameScroll);
        }

        public void OnClickTypeBtn() //类型
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            SetActive(m_TypeScroll);
        }
        #endregion

        #region 添加花朵种类
        /// <summary>
        /// Creates count rows for consecutive item ids from the base id upward. For count 3 these
        /// are base, base+1 and base+2. Each row is named with its item's display name, which
        /// OnClickItemTag uses as the key into m_ItemId.
        /// </summary>
        private void AddFlower(int count)
        {
            Tab_CommonItem itemtemp;
            int id = 103050000;

            for (int i = 0; i < count; i++)
            {
                itemtemp = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);

                GameObject m_adapterObj = NGUITools.AddChild(m_ItemGrid.gameObject, m_ItemTarget, false);

                m_adapterObj.name = itemtemp.Name;
                m_adapterObj.SetActive(true);
                m_adapterObj.GetComponent<UILabel>().text = itemtemp.Name;
                UIEventListener.Get(m_adapterObj).onClick = OnClickItemTag;

                id++;
                m_ItemId.Add(itemtemp.Name, itemtemp.Id);
            }

            // Lays the new rows out in the grid.
            m_ItemGrid.Reposition();
        }
        #endregion

        #region 玩家列表

        /// <summary>
        /// Builds the rows in this order: the stored recent sender when kept, then yourself, then
        /// each online friend in group 0.
        /// </summary>
        private void RefreshNameview()
        {
            List<long> m_Friend = GameManager.gameManager.FriendManager.FriendGroup[0];
            // Hides the rows from the previous build.
            NGUITools.HideChildren(m_Grid, itemRoot01);

            // A stored sender who is a friend or yourself is cleared instead of shown, so that
            // person gets no separate sender row.
            if (m_TempInfo.m_TemGuid != -1)
            {
                if (m_Friend.Contains(m_TempInfo.m_TemGuid))
                {
                    ResetTempInfo();
                }
                else if (m_TempInfo.m_TemGuid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                {
                    ResetTempInfo();
                }
                else
                {
                    InitNameView(m_TempInfo.m_TemGuid.ToString(), m_TempInfo.m_TemName);
                }
            }

            // The self row is named with RoleBaseID rather than GUID, so OnClickFriendTag
            // recognises it by its label text, not its name.
            InitNameView(Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleBaseID.ToString(), Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName);

            int mCount = m_Friend.Count;
            for (var i = 0; i < mCount; i++)
            {
                FriendUnit parm = GameManager.gameManager.FriendManager.FriendDict[m_Friend[i]];
                if (parm == null) continue;

                // Offline friends get no row.
                if (!parm.IsOnline) continue;

                InitNameView(m_Friend[i].ToString(), parm.Name);
            }
            m_Grid.Reposition();
        }

        private void InitNameView(string objname, string playerName)
        {
            // The row object's name carries the guid string that OnClickFriendTag parses with
            // long.Parse.
            GameObject m_UIObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Target);
            m_UIObj.name = objname;
            m_UIObj.SetActive(true);
            m_UIObj.GetComponent<UILabel>().text = playerName;
            UIEventListener.Get(m_UIObj).onClick = OnClickFriendTag;
        }
        #endregion


        #region 按键监听

        /// <summary>
        /// Resolves the recipient in this order: yourself by role name, then the stored recent
        /// sender when its row is clicked, otherwise the friend whose guid is the row name.
        /// </summary>
        public void OnClickFriendTag(GameObject go)
        {
            // Matching is by label text against your own role name, so this check wins over the
            // name checks below.
            if (go.GetComponent<UILabel>().text.Equals(Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName))
            {
                m_PlyaerId = Singleton<ObjManager>.Instance.MainPlayer.GUID;
                m_PlayerName.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
            }
            else if (m_TempInfo.m_TemGuid != -1 && go.name == m_TempInfo.m_TemGuid.ToString())
            {
                m_PlayerName.text = m_TempInfo.m_TemName;
                m_PlyaerId = m_TempInfo.m_TemGuid;
            }
            else
            {
                FriendUnit parm;
                 parm = GameManager.gameManager.FriendManager.FriendDict[long.Parse(go.name)];
                // When no friend entry is found, the method returns before the sound and before
                // hiding the list.
                if (parm == null) return;
                m_PlayerName.text = parm.Name;
                m_PlyaerId = parm.Guid;
            }

            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            m_NameScroll.SetActive(false);
        }

        /// <summary>
        /// Selects the type whose row was clicked. If the name is not a key, the label still
        /// changes but itemId stays as it was.
        /// </summary>
        public void OnClickItemTag(GameObject go)
        {
            m_FlowerType.text = go.name;
            if (m_ItemId.ContainsKey(go.name))
            {
                itemId = m_ItemId[go.name];
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            // Refreshes the item display, tips and backpack count for the new itemId.
            RefresTypeview();
            m_TypeScroll.SetActive(false);
        }

        public void OnClickClose()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BUTTONCLICK);
            m_NameScroll.SetActive(false);
            m_TypeScroll.SetActive(false);
        }

        #endregion



        #region 基础函数
        /// <summary>
        /// Inverts the object's own active flag.
        /// </summary>
        private void SetActive(GameObject go)
        {
            if (go.activeSelf)
            {
                go.SetActive(false);
            }
            else
            {
                go.SetActive(true);
            }
        }


       
        public override void Update()
        {
            // After OnDisable clears the references, the timer callback does nothing.
            if(null==m_ItemCount)return;

            int packageNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
            int countt = 0;
            // Writes only on a mismatch. For example, with text "5" and a backpack count of 3, the
            // label becomes "3". Text that does not parse is never replaced.
            if (int.TryParse(m_ItemCount.text, out countt))
            {
                if (countt != packageNum)
                {
                    m_ItemCount.text = packageNum.ToString();
                }
            }
        }
    
        /// <summary>
        /// 刷新物品描述
        /// </summary>
        private void RefresTypeview()
        {
            // The summary label copies the list label, so it must run after m_FlowerType is set.
            m_Type.text = m_FlowerType.text;

            CItem item = new CItem();
            item.ItemId = itemId;
            ItemCtrl.ChangeItem(item, m_BitNum);
            ItemCtrl.SetBtnOnClickNoneBtn();

            vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
            m_ItemCount.text = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId).ToString();

            // The base item id uses its own tip string. Every other id uses the same string that
            // InitFlowerUI uses.
            if (itemId == 103050000)
            {
                m_Tips.text = StrDictionary.GetClientDictionaryString(34636, vItem.UseParam);
            }
            else
            {
                m_Tips.text = StrDictionary.GetClientDictionaryString(34556, vItem.UseParam);
            }
        }

        /// <summary>
        /// 快速赠送给好友
        /// </summary>
        /// <param name="name"></param>
        /// <param name="playerid"></param>
        public void InitName(string name, long playerid)
        {
            m_PlayerName.text = name;
            m_PlyaerId = playerid;
        }

        /// <summary>
        /// Marks that no recent sender is stored. RefreshNameview and OnClickFriendTag both test
        /// for -1.
        /// </summary>
        private void ResetTempInfo()
        {
            m_TempInfo.m_TemName = "";
            m_TempInfo.m_TemGuid = -1;
        }

        /// <summary>
        /// 初始化赠送物品Id
        /// </summary>
        /// <param name="ItemId"></param>
        public void InitType(int ItemId)
        {
            vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ItemId);
            itemId = ItemId;
            m_Type.text = vItem.Name;
            m_FlowerType.text = vItem.Name;
            RefresTypeview();
        }
        /// <summary>
        /// Handler for Event_FlowerUIOpen, which GetFlower's return button fires. A null name shows
        /// the default label text and keeps m_TempInfo. Any other name is stored as the recent
        /// sender, so it gets a row in the recipient list.
        /// </summary>
        public void SendAgain(string name, long playerid, int itemid)
        {
            if (name == null)
            {
                name = StrDictionary.GetClientDictionaryString(1669000);
            }
            else
            {
                m_TempInfo.m_TemName = name;
                m_TempInfo.m_TemGuid = playerid;
            }

            InitName(name, playerid);
            InitType(itemid);
        }

        public void OnClickKeyBoardBtn()
        {
            // Opening only when hidden prevents resetting the bounds on an open keyboard. A second
            // click does nothing.
            if (!m_KeyBoard.gameObject.activeSelf)
            {
                m_KeyBoard.gameObject.SetActive(true);
                m_KeyBoard.SetMaxMinNum(m_MaxNum, m_MinNum);
                GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESfxType.BOOEN);
            }
        }

        //判断是否在线
        private bool JudgeOnline()
        {
            // A recipient who is not in the friend dictionary counts as online. A friend entry
            // that is null counts as offline.
            if (!GameManager.gameManager.FriendManager.FriendDict.ContainsKey(m_PlyaerId))
            {
                return true;
            }
            FriendUnit firend = GameManager.gameManager.FriendManager.FriendDict[m_PlyaerId];
            if (firend != null)
            {
                return firend.IsOnline;

            }
            return false;


        }
        #endregion
    }
