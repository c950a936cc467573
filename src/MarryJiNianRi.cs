/*
 * Fills the anniversary panel's three item slots with the item ids held in the Param of client
 * config rows 2501 to 2503, and closes the panel from its one button.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class MarryJiNianRi:ComponentBase
{
    public UIItemCtrl[] ItemList = new UIItemCtrl[3];
    private int m_BitNum = 0;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7301);
        AttributeList attrList = GetAttrList();

        ItemList[0] = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true);
        ItemList[1] = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1], true);
        ItemList[2] = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2], true);


        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        Start();
    }

    public void Start()
    {
        // A missing config row skips its slot and leaves it unfilled; m_BitNum must already be
        // set, which is why Awake calls Start last.
        for (int i = 0; i < 3; i++)
        {
            var _tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2501 + i);
            if (_tab == null)
                continue;
            CItem item = new CItem();
            item.ItemId = _tab.Param;
            ItemList[i].ChangeItem(item, m_BitNum);
            ItemList[i].SetBtnOnClickNoneBtnAndNoneGetPath();

        }

    }






    #region 按钮事件
    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(AudioId.UI_BUTTON_CANCEL);
        UIManager.CloseUI(UIInfo.MarryAnniversary);
    }
    #endregion

}
