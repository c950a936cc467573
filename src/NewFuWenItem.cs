/*
 * Displays one rune entry. Awake reads a show-type bit number and binds UI references from the
 * attribute list, and Init then fills them for a given item id. Init builds a CItem and passes it
 * to the item control with that bit number, hides the name label, and writes grid labels from the
 * rune table. RuneType 0 shows attribute strings, and types 1 and 2 show one passive skill name.
 * Init relies on Awake having run first, because it uses m_itemCtrl, m_grid and m_BitNum.
 */
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;
public class NewFuWenItem : ComponentBase
{
    public UILabel m_nameLabel = null;

    public GameObject m_onceEffectPoint = null;

    public GameObject m_normalEffectPoint = null;

    public UIItemCtrl m_itemCtrl = null;

    public UIGrid m_grid = null;

    public GameObject m_itemInfoContainer = null;

    public GameObject m_inlayIcon = null;

    public int ItemId { get; set; }

    //put the params that will confirm the view style
    private int m_BitNum;

    public override void Awake()
    {
        // Computed once here and reused by every ChangeItem call in Init.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4203);
        SetAttributes();
    }

    private void SetAttributes()
    {

        AttributeList attrList = GetAttrList();

        // Slots are positional, so indexes 0 to 6 must match the order set up in the attribute
        // list.
        m_nameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_onceEffectPoint = attrList.m_lstGameObj[1];
        m_normalEffectPoint = attrList.m_lstGameObj[2];
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3]);
        m_grid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_itemInfoContainer = attrList.m_lstGameObj[5];
        m_inlayIcon = attrList.m_lstGameObj[6];

    }

    public void Init(int nItemId)
    {

        CItem runeItem = new CItem(); //创建符文物品
        runeItem.ItemId = nItemId;
        runeItem.ItemShowGetPath = false;
        m_itemCtrl.ChangeItem(runeItem, m_BitNum); //使用新版物品囊视图刷新符文
        m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_itemCtrl.SetBackgroundNone(); //关闭点击时背景

        // Integer division drops the lowest seven digits. For example, 160000123 / 10000000 = 16
        // enters this block, while 150000123 gives 15 and skips it.
        if (nItemId / 10000000 == 16) //是始源符文
        {
            m_itemCtrl.m_QualityIcon.gameObject.SetActive(false); //隐藏背景框特效
            if (m_itemCtrl.m_Button.gameObject.GetComponent<UISprite>() != null) m_itemCtrl.m_Button.gameObject.GetComponent<UISprite>().spriteName = "";
        }

        m_nameLabel.gameObject.SetActive(false);  //隐藏名字
        Tab_RuneAttr runeAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(nItemId);

        if (runeAttr.RuneType == 0)
        {
            for (int i = 0; i < runeAttr.AttrIDList.Count; i++)
            {
                // -1 ends the list. With AttrIDList {5, 7, -1, 9}, only grid children 0 and 1 are
                // filled and 9 is never shown.
                if (runeAttr.AttrIDList[i] == -1)
                {
                    break;
                }

                // Children are only switched on here, never off, so the grid needs at least as
                // many children as there are entries before the -1.
                m_grid.transform.GetChild(i).gameObject.SetActive(true);
                m_grid.transform.GetChild(i).GetComponent<UILabel>().text = "+" + StrDictionary.GetClientDictionaryString(runeAttr.AttrIDList[i]);
            }
        }
        else if (runeAttr.RuneType == 1 || runeAttr.RuneType == 2)
        {
            Tab_PassiveSkillBase skillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(runeAttr.PassiveSkillID);
            if (skillBase != null)
            {
                m_grid.transform.GetChild(0).gameObject.SetActive(true);
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("+");
                sb.Append(skillBase.Name);
                string sContent = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_grid.transform.GetChild(0).GetComponent<UILabel>().text = sContent;
            }
        }
    }
}
