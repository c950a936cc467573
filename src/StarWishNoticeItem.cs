/*
 * Renders one wish-reward notice as a clickable label and routes clicks on its links. InitNotice
 * builds two NGUI url fragments, kept in m_Url1 and m_Url2: one for the player, prefixed "0_" and
 * the guid, and one for the item, prefixed "1_" and the item id. It formats them into the label
 * through a dictionary string. NoticeBtnOnClick reads the url under the last touch, and from its
 * prefix either opens the player's own attribute UI, asks the server for another player's info, or
 * shows item tips beside the link.
 */
using System.Text;
using Shark;
using UnityEngine;
using Games.Item;

class StarWishNoticeItem : ComponentBase
{
    private UILabel m_NoticeLabel;
    private string m_Url1;
    private string m_Url2;

    public int Height = 0;

    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    private void InitAttribute()
    {
        m_NoticeLabel = transform.Find("Label").GetComponent<UILabel>();
        // Every click on the label goes here, and NoticeBtnOnClick decides what to do from the url
        // under the pointer.
        EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
    }

    public void InitNotice(StarWishNotice vNotice)
    {
        // The builder comes from a pool and is handed back right after ToString; the variable is
        // fetched from the pool again before its second use.
        StringBuilder arrBuilder =  MyStrBuilder.Get();
        // For example, guid 42 gives "[url=0_42][u]" + name + "[/u][/url]".
        arrBuilder.Append("[url=0_");
        arrBuilder.Append(vNotice.UserGuid);
        arrBuilder.Append("][u]");
        arrBuilder.Append(vNotice.UserName);
        arrBuilder.Append("[/u][/url]");
        string vstr = arrBuilder.ToString();
        MyStrBuilder.Recycle(arrBuilder);
        string vNameStr = vstr;
        m_Url1 = vNameStr;

        string vItemName = "";
        int nQuality = -1;
        string strColor = null;
        Games.Item.ItemTool.GetItemNameAndQuality(vNotice.ItemId, out strColor, out nQuality);

        // With no quality or color, neither the label text nor Height changes, and m_Url2 keeps
        // any earlier value.
        if (nQuality < 0 || string.IsNullOrEmpty(strColor))
        {

        }
        else
        {
            arrBuilder = MyStrBuilder.Get();
            // Builds "[url=1_<itemId>]", then the quality color, then
            // "[<strColor>]*<count>[/url]".
            arrBuilder.Append("[url=1_");
            arrBuilder.Append(vNotice.ItemId);
            arrBuilder.Append("]");
            // nQuality indexes ItemQualityColor directly, so it must lie within that table.
            arrBuilder.Append(ColorManager.ItemQualityColor[nQuality]);
            arrBuilder.Append("[");
            arrBuilder.Append(strColor);
            arrBuilder.Append("]*");
            arrBuilder.Append(vNotice.ItemCount);
            arrBuilder.Append("[/url]");
            vstr = arrBuilder.ToString();
            MyStrBuilder.Recycle(arrBuilder);
            vItemName = vstr;
            m_Url2 = vItemName;

            string text = StrDictionary.GetClientDictionaryString(
                    30005000, vNameStr, vItemName);
            m_NoticeLabel.text = text;
            // Read after the text is set, so Height reflects the label's size with the new
            // content.
            Height = m_NoticeLabel.height;
        }
    }

    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Vector3 pos = UICamera.lastWorldPosition;
        string purl = m_NoticeLabel.GetUrlAtPosition(pos);
        Vector3 uiPos = Vector3.zero;
        bool bIsLeft = false;
        if (string.IsNullOrEmpty(purl))
            return;
        string[] strs = purl.Split('_');
        // The text before the first underscore selects the link type, so "1_1001" gives type 1 and
        // id 1001. Types other than 0 and 1 do nothing.
        int type = int.Parse(strs[0]);
        long guid = -1; int itemid = -1;
        CItem citem = null;
        switch (type)
        {
            case 0://m_Url1_c
                guid = long.Parse(strs[1]);

                if (Singleton<ObjManager>.Instance.MainPlayer.GUID == guid)
                {
                    UIManager.AddCacheUIInfoToUI(UIInfo.PlayerAttrUI, 0);
                    UIManager.ShowUI(UIInfo.PlayerAttrUI);
                }
                else
                {
                    // The link's position is converted from label-local space to world space, then
                    // into the space of the first UIRoot. It is stored in ChatUrlPosition after
                    // the info request is sent.
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out uiPos);

                    uiPos =
                    UIRoot.list[0].transform.InverseTransformPoint(
                        m_NoticeLabel.cachedTransform.TransformPoint(uiPos));

                    Shark.CG_CheckOtherPlayerInfo msg = new Shark.CG_CheckOtherPlayerInfo();
                    msg.Guid = guid;
                    Shark.NetworkSystem.Instance.SendMessage(msg);

                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = uiPos;
                }

                break;
            case 1://m_Url2_c   
                ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out uiPos);

                uiPos =
                 UIRoot.list[0].transform.InverseTransformPoint(
                     m_NoticeLabel.cachedTransform.TransformPoint(uiPos));

                itemid = int.Parse(strs[1]);

                EItemClass vItemClass = Games.Item.ItemTool.GetItemClass(itemid);

                // bIsLeft is true when the link sits at or left of the root's center (x <= 0).
                bIsLeft = uiPos.x > 0 ? false : true;

                citem = new CItem();
                citem.ItemId = itemid;

                // An item with an equipment attribute row gets equipment tips; any other item gets
                // common tips. The two calls take their arguments in different orders.
                if (citem.GetEquipAttrTab != null)
                {
                    Singleton<TipsManager>.Instance.ShowCommonEquipTips(uiPos, bIsLeft, citem);
                }
                else
                {
                    Singleton<TipsManager>.Instance.ShowCommonItemTips(citem,bIsLeft,uiPos);
                }
                break;
        }
    }
}
