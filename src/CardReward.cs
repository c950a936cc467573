/*
 * One reward entry in the card win grid. Init fills its SquareItemSmall child with the item and
 * count. A click fires Event_InitCardInfo carrying the stored card id, which CardCopySceneWinPanel
 * turns into a tips popup.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class CardReward : ComponentBase
{
    private GameObject m_item;
    private UIItemCtrl m_itemCtrl;

    /// <summary>
    /// -1 until Init sets it; a click before then fires the event with -1.
    /// </summary>
    public int CardId = -1;
    private int m_BitNum = 0;
    public override void Awake()
    {
        // The bit number is computed once and passed to every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7001);
        UIEventListener.Get(this.gameObject).onClick = InitCardInfo;
    }
    public void Init(int ItemId ,int count)
    {

        m_item = this.gameObject.transform.Find("SquareItemSmall").gameObject;
        CardId = ItemId;
        CItem vItem = new CItem();
        vItem.ItemId = ItemId;
        vItem.ItemCount = count;
       
        if (m_item == null)
            return;
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_item);
        m_itemCtrl.ChangeItem(vItem, m_BitNum);
    }

    
    public void InitCardInfo(GameObject go)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_InitCardInfo, CardId);
    }

 
}
