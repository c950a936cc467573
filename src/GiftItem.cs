    /*
     * Displays one giftable item in a list cell: an icon from the item table, an id label and a
     * "chosen/owned" count label. GiftBase carries the icon path, item id and cached item that
     * SetGiftInfo consumes. Awake must run first so SetAttributes binds the child widgets that
     * every later call writes to. SubBtnOnClick lowers Count, and once Count is already zero it
     * deselects the cell and resets the label.
     */
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using Games.Item;
    using Shark;

    /// <summary>
    /// ItemId selects the table row for the icon, while Item is the entry whose id is matched
    /// against backpack stacks.
    /// </summary>
    public class GiftBase
    {
        string m_IconPath;
        CItem m_Item;
        int m_ItemId;

        public GiftBase(string path,CItem item,int id)
        {
            m_IconPath = path;
            m_Item = item;
            m_ItemId = id;
        }
        #region 属性接口
        public int ItemId
        {
            get { return m_ItemId; }
            set { m_ItemId = value; }
        }
        public string IconPath
        {
            get { return m_IconPath; }
            set { m_IconPath = value; }
        }
        public CItem Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }
        #endregion
    }

    public class GiftItem : ComponentBase
    {
        #region 成员变量
        UIItemCtrl m_ItemCtrl;
        UILabel m_Count;
        GameObject m_SubBtn;
        GameObject m_SelecIcon;
        UILabel m_ItemId;
        /// <summary>
        /// Set by SetGiftInfo; while it is null, GetItemCount reports 0.
        /// </summary>
        public CItem m_CacheItem = null;
        #endregion

        #region 属性特性
        public GameObject SelectIcon
        {
            get { return m_SelecIcon; }
            set { m_SelecIcon = value; }
        }
        public GameObject SubBtn
        {
            get { return m_SubBtn; }
            set { m_SubBtn = value; }
        }
        public UILabel CountLabel
        {
            get { return m_Count; }
            set { m_Count = value; }
        }
        public bool IsSelect
        {
            get; set;
        }
        public int Count
        {
            get; set;
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// Children are found by name; if Count, SubBtn, SelectIcon or ItemId is missing, Find
        /// returns null and the call throws.
        /// </summary>
        private void SetAttributes()
        {
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObject);
            m_Count = transform.Find("Count").GetComponent<UILabel>();
            m_SubBtn = transform.Find("SubBtn").gameObject;
            m_SelecIcon = transform.Find("SelectIcon").gameObject;
            m_ItemId = transform.Find("ItemId").GetComponent<UILabel>();
        }

        public override void Awake()
        {
            SetAttributes();
        }

        public void SetGiftInfo(GiftBase vBaseInfo)
        {
            m_CacheItem = vBaseInfo.Item;
            IsSelect = false;
            m_ItemId.text = vBaseInfo.ItemId.ToString();
            // Only the table id is copied into a fresh item for display; with no table row, the
            // item control keeps what it showed before.
            Tab_CommonItem dCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vBaseInfo.ItemId);
            if (dCommonItem != null)
            {
                Games.Item.CItem item = new Games.Item.CItem();
                item.ItemId = dCommonItem.Id;
                // The guid is fixed at -1 rather than taken from the cached item, so the control
                // receives only the id.
                item.ItemGuid = -1;
                m_ItemCtrl.ChangeItem(item);
            }
            // Selection restarts at zero, so backpack stacks of 10 and 5 give the label "0/15".
            Count = 0;
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("0/");
            builder.Append(GetItemCount());
            string str = builder.ToString();
            MyStrBuilder.Recycle(builder);
            m_Count.text = str;
        }

        public void SubBtnOnClick()
        {
            // The decrement happens before appending, so Count 3 shows "2/" followed by the cached
            // item's own ItemCount, not the backpack sum.
            if (Count > 0)
            {
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append(--Count);
                builder.Append("/");
                builder.Append(m_CacheItem.ItemCount);
                string str = builder.ToString();
                MyStrBuilder.Recycle(builder);
                m_Count.text = str;
            }
            else
            {
                // At zero the sub button and select icon are hidden, and the label falls back to
                // "0/" plus the backpack total.
                m_SubBtn.SetActive(false);
                m_SelecIcon.SetActive(false);
                IsSelect = false;
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("0/");
                builder.Append(GetItemCount());
                string str = builder.ToString();
                MyStrBuilder.Recycle(builder);
                m_Count.text = str;
            }
        }

        /// <summary>
        /// Sums ItemCount over every backpack entry with the cached item's id, so split stacks add
        /// up; the list is rescanned on each call.
        /// </summary>
        private int GetItemCount()
        {
            if (m_CacheItem == null)
            {
                return 0;
            }
            int result = 0;
            List<Games.Item.CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ItemId == m_CacheItem.ItemId)
                {
                    result += list[i].ItemCount;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 根据物品品质获得对应的边框美术资源信息
        /// </summary>
        /// <param name="nQuality">品质</param>
        /// <returns>改品质对应的边框美术资源</returns>
        public string GetItemQualityContent(int nQuality)
        {
            string content = string.Empty;
            // Only qualities 1 to 6 produce a name, so 4 gives "common_border_4"; anything else,
            // including 0, returns an empty string.
            if (nQuality > 0 && nQuality < 7)
            {
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("common_border_");
                builder.Append(nQuality);
                string str = builder.ToString();
                MyStrBuilder.Recycle(builder);
                content = str;
            }
            return content;
        }
    }
