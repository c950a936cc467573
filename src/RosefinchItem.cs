/*
 * Fills one row of the rosefinch ranking list from a rank entry and its row index, and gives the
 * row its two button actions. Awake looks up the child widgets and binds the buttons once.
 * InitItem runs again each time the wrap content reuses the row for another entry, so it sets
 * every visible part on both branches. The row index picks the reward item, the medal-or-number
 * badge and the alternating background; the entry supplies the name, time and score.
 */
using Shark;
using Games.Item;
using UnityEngine;

public class RosefinchItem : ComponentBase
{
    public UILabel m_RankNum;
    public UISprite m_RankBgIcon;
    public UILabel m_RankName;
    public UILabel m_RankTime;
    public UILabel m_OtherLabel;
    public UIItemCtrl m_GiftItem;
    public GameObject m_GiftBtn;
    public GameObject m_Select;
    public GameObject m_BgIcon1;
    public GameObject m_BgIcon2;

    private int m_ItemId;
    private SMDRankUnit m_Data = null;
    string[] m_professionIcons = { "Create-role_icon_occupation_10_on", "Create-role_icon_occupation_20_on", "Create-role_icon_occupation_30_on", "Create-role_icon_occupation_40_on" };
    string[] m_NumIcons = { "paiming_01", "paiming_02", "paiming_03" };

    public override void Awake()
    {
        // These three children are found by name, so the prefab must contain GiftBtn, BgIcon1 and
        // BgIcon2 directly under this transform.
        m_GiftBtn               = transform.Find("GiftBtn").gameObject;
        m_BgIcon1               = transform.Find("BgIcon1").gameObject;
        m_BgIcon2               = transform.Find("BgIcon2").gameObject;
        
        // The attribute list is read by position: objects 0 to 5 must be the rank number, rank
        // badge, name, time, other label and gift item, and buttons 0 and 1 the row and gift
        // buttons, in that order.
        var m_AttrList  = GetAttrList();
        m_RankNum       = m_AttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_RankBgIcon    = m_AttrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_RankName      = m_AttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_RankTime      = m_AttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_OtherLabel    = m_AttrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_GiftItem      = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[5]);
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));

        // The gift handler is given the row button's GameObject as its parameter, not the gift
        // button's own object.
        m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(GiftBtnOnClick, m_AttrList.m_lstUIButton[0].gameObject));
    }

    public void InitItem(SMDRankUnit vData, int nIndex)
    {
        // The entry is kept so ItemBtnOnClick can send its Guid after the row has been filled.
        m_Data = vData;

        // Reward rows are one-based, so the top row (nIndex 0) reads Tab_RankBonus row 1.
        Tab_RankBonus data = DataInstance<Tab_RankBonus>.Instance.GetDataById(nIndex + 1);
        if (data != null)
        {
            // The reward item id is taken from column 17 of the row's RankList; when the bonus row
            // is missing, m_ItemId and the gift button keep whatever the row's previous use left.
            m_ItemId = data.RankList[17];
            if (m_ItemId == -1)                                                 //不展示奖励
            {
                m_GiftBtn.gameObject.SetActive(false);
            }
            else
            {
                m_GiftBtn.gameObject.SetActive(true);

                Tab_CommonItem tab_Item = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_ItemId);
                if (tab_Item != null)
                {
                    CItem cItem = new CItem();
                    cItem.ItemId = m_ItemId;
                    m_GiftItem.ChangeItem(cItem);
                }
            }
        }

        // Ranks 1 to 3 show a medal sprite from m_NumIcons, indexed by nIndex 0 to 2; from rank 4
        // on the plain number label is shown instead.
        if (nIndex + 1 > 3)
        {
            m_RankBgIcon.gameObject.SetActive(false);
            m_RankNum.gameObject.SetActive(true);
        }
        else
        {
            m_RankNum.gameObject.SetActive(false);
            m_RankBgIcon.gameObject.SetActive(true);
            m_RankBgIcon.spriteName = m_NumIcons[nIndex];
        }

        // Even indexes show BgIcon1 and odd ones BgIcon2, giving alternating stripes; the
        // activeSelf checks skip SetActive calls when the state is already right.
        if (nIndex % 2 == 0)
        {
            if (!m_BgIcon1.activeSelf)
            {
                m_BgIcon1.SetActive(true);
            }

            if (m_BgIcon2.activeSelf)
            {
                m_BgIcon2.SetActive(false);
            }
        }
        else
        {
            if (m_BgIcon1.activeSelf)
            {
                m_BgIcon1.SetActive(false);
            }

            if (!m_BgIcon2.activeSelf)
            {
                m_BgIcon2.SetActive(true);
            }
        }

        m_RankNum.text = (nIndex + 1).ToString();
        m_RankName.text = StrDictionary.GetClientDictionaryString(2003138, m_Data.StrParam1);
        // Time is packed as hours times 100 plus minutes, e.g. 905 gives "9" plus the hour suffix,
        // then "05" plus the minute suffix, because minutes below 10 get a leading zero.
        int count = Mathf.Abs(m_Data.IntParam2);                                                     //时间  int存在负数的情况
        int nLittle = count % 100;

        System.Text.StringBuilder str = MyStrBuilder.Get();
        str.Append(count / 100);
        str.Append(Utils.Hour);
        if (nLittle < 10)
        {
            str.Append("0");
        }
        str.Append(nLittle);
        str.Append(Utils.Minute);

        string strTime = str.ToString();
        MyStrBuilder.Recycle(str);

        m_RankTime.text = strTime;
        // The time and IntParam1 come straight from the entry, with no check for an empty or zero
        // value.
        m_OtherLabel.text = m_Data.IntParam1.ToString();
    }

    public void GiftBtnOnClick(GameObject go)
    {
        CItem mCItem = new CItem();               //道具
        mCItem.ItemId = m_ItemId;
        mCItem.ItemGuid = -1;

        UIRoot root = UIRoot.list[0];
        Vector3 ItemPos = root.transform.InverseTransformPoint(go.transform.position);
        ItemPos.x -= go.GetComponent<UISprite>().width / 2;
        ItemPos.y += go.GetComponent<UISprite>().height / 2;
    }

    public void ItemBtnOnClick()
    {
        // The entry's Guid is converted to int for the request, and Convert.ToInt32 throws
        // OverflowException if it does not fit.
        CG_ZhuQueTeamInfo vReq = new CG_ZhuQueTeamInfo();
        vReq.TeamId = System.Convert.ToInt32(m_Data.Guid);
        NetworkSystem.Instance.SendMessage(vReq);
    }
}
