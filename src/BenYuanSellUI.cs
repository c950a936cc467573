/*
 * Builds a grid of sale slots from the player's sellable items and keeps a running total of their
 * sell prices. Clicking a filled slot takes its item back out of the sale, and the player's
 * confirmation sends the remaining items' guids to the server. Awake wires the references and
 * buttons and then fills the grid. m_CacheList is the list that the price total, the cancel
 * handler and the confirm handler all read or change. A cancelled slot plays a scale tween and
 * waits in m_TweenCacheGo until RecycleItem empties it when a tween finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class BenYuanSellUI : ComponentBase
{
    #region Var

    private UIScrollView m_ScrollView;

    private UIGrid m_Grid;

    private GameObject m_SellItemObj;

    private UILabel m_PriceLabel;

    private GameObject itemRoot01;

    /// <summary>
    /// Number of slots built on every fill; it is set to 48 in InitAttr, and slots past the item
    /// count are shown empty.
    /// </summary>
    private int TOTAL_COUNT;

    /// <summary>
    /// Items still marked for sale. InitContent fills it, OnCancelBtnClick removes from it, and
    /// UpdateSellPrice and ConfirmSell read it.
    /// </summary>
    private List<SMDBenYuanItemUnit> m_CacheList;

    /// <summary>
    /// Controls whose shrink tween is running, in click order; RecycleItem takes one off the front
    /// each time a tween finishes.
    /// </summary>
    private Queue<BenYuanItemCtrl> m_TweenCacheGo;

    private int m_Price;

    #endregion

    private BenYuanData BenYuanData => GameManager.gameManager.PlayerDataPool.BenYuanData;

    #region 初始化

    private void InitAttr()
    {
        TOTAL_COUNT = 48;
        m_CacheList = new List<SMDBenYuanItemUnit>();
        m_TweenCacheGo = new Queue<BenYuanItemCtrl>();
    }

    private void InitInspector()
    {
        var attrList = transform.GetComponent<AttributeList>();

        var go = attrList.m_lstGameObj;
        var btn = attrList.m_lstUIButton;
        var lb = attrList.m_lstLabel;

        m_ScrollView = go[0].GetComponent<UIScrollView>();
        m_Grid = go[1].GetComponent<UIGrid>();
        m_SellItemObj = go[2];
        m_PriceLabel = lb[0];

        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        btn[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btn[1].onClick.Add(new EventDelegate(OnSellBtnClick));
    }

    public override void Awake()
    {
        InitAttr();
        InitInspector();
        // Start is called directly, so the grid is filled during Awake itself.
        Start();
    }

    private void Start()
    {
        InitContent();
    }

    private void InitContent()
    {
        ComponentTools.DestroyChildrenComponents(m_Grid.transform, this);
        var list = BenYuanData.GetSellItemList();
        m_CacheList.Clear();
        var count = list.Count;
        // With 5 sellable items, slots 0-4 get those items and slots 5-47 get ChangeItem(null).
        // Items past the 48th are neither shown nor counted in the price.
        for (int i = 0; i < TOTAL_COUNT; i++)
        {
            var item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_SellItemObj);
            if (i < count)
            {
                var ctrl = CheckAndAddComp<BenYuanItemCtrl>(item);
                // A missing control or a null entry skips the slot, which stays built but carries
                // no data and is left out of the price total.
                if (ctrl == null) continue;
                var info = list[i];
                if (info == null) continue;
                m_CacheList.Add(info);
                ctrl.ChangeItem(info);
                //物品卸下处理
                if (item.GetComponent<UIButton>() != null)
                {
                    // Only slots that carry a UIButton get the cancel handler. Assigning onClick
                    // replaces any handler set earlier on that object.
                    UIEventListener.Get(item).onClick = OnCancelBtnClick;
                }
            }
            else
            {
                var ctrl = CheckAndAddComp<BenYuanItemCtrl>(item);
                ctrl?.ChangeItem(null);
            }
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        UpdateSellPrice();
    }

    #endregion

    /// <summary>
    /// Adds up SellPrice from the item table for each entry in m_CacheList, skipping null units,
    /// ids with no table row and prices of zero or less. For example, prices 30, 0 and 50 give 80,
    /// which is stored in m_Price and shown on the label.
    /// </summary>
    private void UpdateSellPrice()
    {
        var sum = 0;
        for (int i = 0; i < m_CacheList.Count; i++)
        {
            var unit = m_CacheList[i];
            if (unit == null) continue;
            var config = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(unit.Id);
            if (config == null) continue;
            var price = config.SellPrice;
            if (price <= 0) continue;
            sum += price;
        }

        m_Price = sum;
        m_PriceLabel.text = m_Price.ToString();
    }

    /// <summary>
    /// The item leaves m_CacheList and the price is recomputed at once, before the tween ends, so a
    /// sale confirmed during the animation already excludes it.
    /// </summary>
    public void OnCancelBtnClick(GameObject vObj)
    {
        var ctrl = CheckAndAddComp<BenYuanItemCtrl>(vObj);
        if (ctrl == null) return;
        var scale = vObj.GetComponent<TweenScale>();
        if (scale == null)
        {
            scale = vObj.AddComponent<TweenScale>();
        }
        //播放动画的时候，禁用点击事件
        UIEventListener.Get(vObj).onClick = null;
        //添加到待回收队列
        m_TweenCacheGo.Enqueue(ctrl);

        scale.SetOnFinished(RecycleItem);
        scale.enabled = true;
        ctrl.SetSelect(true);

        m_CacheList.Remove(ctrl.Item);
        UpdateSellPrice();
    }

    /// <summary>
    /// Runs as the finish callback of each cancel tween. It does nothing on an empty queue;
    /// otherwise it clears the oldest queued control's item and removes every click and
    /// tween-finish delegate on its object.
    /// </summary>
    public void RecycleItem()
    {
        if (m_TweenCacheGo == null||m_TweenCacheGo.Count<=0)
            return;
        var ctrl = m_TweenCacheGo.Dequeue();
        if(ctrl==null)
            return;
        ctrl.ChangeItem(null);
        ctrl.gameObject.GetComponent<UIButton>().onClick.Clear();
        ctrl.gameObject.GetComponent<TweenScale>().onFinished.Clear();
    }

    public void OnSellBtnClick()
    {
        if (m_CacheList.Count <= 0)
        {
            return;
        }
        // Any open box is closed first. ConfirmSell is passed as the OK action, so the sale is
        // sent only after the player accepts.
        MessageBoxLogic.CloseBox();
        var content = StrDictionary.GetClientDictionaryString(25116);
        MessageBoxLogic.OpenOKCancelBox(content,
            StrDictionary.GetClientDictionaryString(1663015), ConfirmSell,
            null, StrDictionary.GetClientDictionaryString(1663016), StrDictionary.GetClientDictionaryString(1663017));
    }

    /// <summary>
    /// Skips null units and negative guids and sends all the others in one message. The panel then
    /// closes without waiting for the server's answer.
    /// </summary>
    private void ConfirmSell(object pram)
    {
        var list = new List<long>();
        for (int i = 0; i < m_CacheList.Count; i++)
        {
            var unit = m_CacheList[i];
            if (unit == null) continue;
            var guid = unit.Guid;
            if (guid < 0) continue;
            list.Add(guid);
        }
        var msg = new CG_BenYuanSell_Ask();
        msg.SellList.AddRange(list);
        NetworkSystem.Instance.SendMessage(msg);

        UIManager.CloseUI(UIInfo.BenYuanSellUI);
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.BenYuanSellUI);
    }
}
