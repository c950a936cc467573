/*
 * Builds a rich-text notice line announcing a prize winner, with clickable links for the player
 * and the won item, and routes clicks on those links. InitNotice builds two NGUI url tags, "0_"
 * plus the player's GUID and "1_" plus the item id, and keeps each in a field. It places them,
 * with a reward-tier string, into a dictionary format string. NoticeBtnOnClick reads the url under
 * the last click, splits it on the underscore, and uses the prefix to pick the player path or the
 * item path. The stored tags are used to find where the clicked link sits on the label, so popups
 * are positioned beside it.
 */
using UnityEngine;
using Games;
using Shark;
using System.Text;
using Games.Item;

public class MondayLuckDrawNoticeItem : ComponentBase
{
    private UILabel m_NoticeLabel;
    string m_Url1;
    string m_Url2;
    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    private void InitAttribute()
    {
        m_NoticeLabel = transform.Find("Label").GetComponent<UILabel>();

        // One button covers the whole label; which link was hit is worked out later from the click
        // position.
        EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
    }

    public void InitNotice(MondayLuckDrawNotice vNotice)
    {
        StringBuilder strTemp = MyStrBuilder.Get();
        strTemp.Append("[url=0_");
        strTemp.Append(vNotice.UserGuid);
        strTemp.Append("][u]");
        strTemp.Append(vNotice.UserName);
        strTemp.Append("[/u][/url]");
        var playerInfo = MyStrBuilder.ToStrRecycle(strTemp);
        m_Url1 = playerInfo;

        string strAwardInfo = "";

        int nQuality = -1;
        string strName = null;
        ItemTool.GetItemNameAndQuality(vNotice.ItemId, out strName, out nQuality);
        // On a failed item lookup this returns after m_Url1 is set but before the label text
        // changes, so the label and m_Url2 keep their earlier values.
        if (nQuality < 0 || string.IsNullOrEmpty(strName))
        { return; }

        strTemp = MyStrBuilder.Get();
        strTemp.Append("[url=1_");
        strTemp.Append(vNotice.ItemId);
        strTemp.Append("]");
        // nQuality is non-negative here and picks the color for the item name.
        strTemp.Append(ColorManager.ItemQualityColor[nQuality]);
        strTemp.Append("[");
        strTemp.Append(strName);
        // The item appears as name*count, for example name*3.
        strTemp.Append("*");
        strTemp.Append(vNotice.ItemCount);
        strTemp.Append("][/url]");
        var itemInfo = MyStrBuilder.ToStrRecycle(strTemp);
        strAwardInfo = itemInfo;
        m_Url2 = strAwardInfo;

        string strRewardTypeInfo = null;
        // Only tier 0 gets its own color wrapping, closed by [-]; any value other than 0, 1 or 2
        // falls to the last entry.
        if (vNotice.RewardType == 0)
        {
            strTemp = MyStrBuilder.Get();
            strTemp.Append("[F93F4C]");
            strTemp.Append(StrDictionary.GetClientDictionaryString(2011916));
            strTemp.Append("[-]");
            var firstPrizeInfo = MyStrBuilder.ToStrRecycle(strTemp);
            strRewardTypeInfo = firstPrizeInfo;
        }
        else if (vNotice.RewardType == 1)
        {
            strRewardTypeInfo = StrDictionary.GetClientDictionaryString(2011917);
        }
        else if (vNotice.RewardType == 2)
        {
            strRewardTypeInfo = StrDictionary.GetClientDictionaryString(2011918);
        }
        else
        {
            strRewardTypeInfo = StrDictionary.GetClientDictionaryString(2011919);
        }
        string strInfo = "";
        // Entry 2011900 is formatted with the player link, the tier text and the award link, in
        // that order.
        strInfo = StrDictionary.GetClientDictionaryString(2011900, playerInfo, strRewardTypeInfo, strAwardInfo);
        m_NoticeLabel.text = strInfo;
    }

    /// <summary>
    /// 跳转事件
    /// </summary>
    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        Vector3 worldPos = UICamera.lastWorldPosition;
        string strClickUrl = m_NoticeLabel.GetUrlAtPosition(worldPos);
        Vector3 pos = Vector3.zero;
        bool bShowOtherEq = false;
        // A click outside any link gives no url, so only the sound plays.
        if (string.IsNullOrEmpty(strClickUrl) == true)
        { return; }
        string[] strInfos = strClickUrl.Split('_');
        // For example, "1_1005" splits into ["1","1005"], giving type 1 and item id 1005.
        int nType = int.Parse(strInfos[0]);
        long nPlayerGuid = -1;
        int nItemId = -1;

        switch (nType)
        {
            case 0:
                nPlayerGuid = long.Parse(strInfos[1]);
                // Clicking your own name opens the attribute UI instead of sending a lookup
                // request.
                if (Singleton<ObjManager>.Instance.MainPlayer.GUID == nPlayerGuid)
                {
                    UIManager.AddCacheUIInfoToUI(UIInfo.PlayerAttrUI, 0);
                    UIManager.ShowUI(UIInfo.PlayerAttrUI, null);
                }
                else
                {
                    ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url1, out pos);
                    // Converts the link's label-local position into the space of the first UI
                    // root, then saves it in the player data pool alongside the request.
                    pos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(pos));

                    CG_CheckOtherPlayerInfo pak = new CG_CheckOtherPlayerInfo();
                    pak.Guid = nPlayerGuid;
                    NetworkSystem.Instance.SendMessage(pak);
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
                }
                break;
            case 1:
                ChatTool.GetUrlPositionInLabel(m_NoticeLabel, m_Url2, out pos);
                pos = UIRoot.list[0].transform.InverseTransformPoint(m_NoticeLabel.cachedTransform.TransformPoint(pos));
                nItemId = int.Parse(strInfos[1]);
                EItemClass nItemClass = ItemTool.GetItemClass(nItemId);
                // True when the link lies at or left of the root origin; for example, pos.x = -120
                // gives true.
                bShowOtherEq = (pos.x > 0 ? 0 : 1) != 0;

                var item = new CItem();
                item.ItemId = nItemId;
                // Equipment tips are used when the item has an equip attribute table, otherwise
                // the common item tips are shown.
                if (item.GetEquipAttrTab != null)
                {
                    Singleton<TipsManager>.Instance.ShowCommonEquipTips(pos, bShowOtherEq, item);
                }
                else
                {
                    Singleton<TipsManager>.Instance.ShowCommonItemTips(item, bShowOtherEq, pos);
                }
                break;
            default:
                break;
        }
    }
}
