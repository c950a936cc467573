/*
 * Builds a clickable notice line for a draw result and reacts to clicks on its links. InitNotice
 * writes two NGUI url-tagged segments: a player link prefixed "0_" with the user's guid, and a
 * currency link prefixed "1_" with the item id. It keeps them in m_Url1 and m_Url2 and passes both
 * into a dictionary format string that becomes the label text. Awake finds the label and hooks its
 * button click to NoticeBtnOnClick. That handler reads the url under the last touch, splits it on
 * the underscore and dispatches on the numeric prefix, using the stored segments to locate the
 * link.
 */
using System.Text;
using System;
using Games;
using Games.Item;
using Shark;
using UnityEngine;

public class ZhuTianBaoLunDrawNoticeItem : ComponentBase
{
    #region Private

    private UILabel m_NoticeLabel;
    private static int bindYuanBaoId = 107000058;
    private string m_Url1;
    private string m_Url2;

    #endregion
    #region Unity

    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    #endregion
    #region Private Method

    private void InitAttribute()
    {
        this.m_NoticeLabel = this.transform.Find("Label").GetComponent<UILabel>();
        // One button covers the whole label; the handler works out which link was hit from the
        // touch position.
        EventDelegate.Add(m_NoticeLabel.GetComponent<UIButton>().onClick, NoticeBtnOnClick);
    }
    #endregion

    #region Public Method
    public void InitNotice(Shark.BaoLunDrawNotice vNotice)
    {
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("[url=0_");
        sb.Append(vNotice.UserGuid);
        sb.Append("][u]");
        sb.Append(vNotice.UserName);
        sb.Append("[/u][/url]");
        string userStr = sb.ToString();
        // The pooled builder is handed back right after ToString, so a fresh one is fetched before
        // the second segment is built.
        MyStrBuilder.Recycle(sb);

        m_Url1 = userStr;

        string bindYuanBaoStr = "";
        int mQuality = -1;
        string tmpCurrency = null;
        Games.Item.ItemTool.GetItemNameAndQuality(bindYuanBaoId, out tmpCurrency, out mQuality);

        // With no item name or a negative quality, the method returns before the label is written,
        // so the label keeps its previous text even though m_Url1 was already updated.
        if (mQuality < 0
            || string.IsNullOrEmpty(tmpCurrency))
        {
            return;
        }
        else
        {
            sb = MyStrBuilder.Get();
            sb.Append("[url=1_");
            sb.Append(bindYuanBaoId);
            sb.Append("]");
            // The quality indexes the colour table directly, which is why a negative value is
            // rejected above.
            sb.Append(ColorManager.ItemQualityColor[mQuality]);
            sb.Append("[");
            // For a MoneyNum of 500, the visible text reads "[500" followed by the item name and
            // "]", drawn in the quality colour.
            sb.Append(vNotice.MoneyNum);
            sb.Append(tmpCurrency);
            sb.Append("]");
            sb.Append("[-]");
            sb.Append("[/url]");
            sb.Append("[5FFFB9FF]");
            sb.Append("*");
            sb.Append(StrDictionary.GetClientDictionaryString(30040006, vNotice.MulNum));
            sb.Append("[-]");
            string bindStr = sb.ToString();
            MyStrBuilder.Recycle(sb);

            bindYuanBaoStr = bindStr;
            m_Url2 = bindYuanBaoStr;
        }
        string desStr = "";

        // The format string takes the player link first and the currency segment second.
        desStr = StrDictionary.GetClientDictionaryString(30040000, userStr, bindYuanBaoStr);
        this.m_NoticeLabel.text = desStr;
        return;
    }

    public void NoticeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        Vector3 worldPos = UICamera.lastWorldPosition;
        string tmpUrl = this.m_NoticeLabel.GetUrlAtPosition(worldPos);
        Vector3 pos = Vector3.zero;
        bool adjustPos = false;
        if (string.IsNullOrEmpty(tmpUrl))
        {
            return;
        }
        else
        {
            // For example, "0_12345" splits into "0" and "12345", giving link type 0 and guid
            // 12345; a non-numeric prefix makes int.Parse throw.
            string[] tempUrl = tmpUrl.Split('_');
            int urlType = int.Parse(tempUrl[0]);
            switch (urlType)
            {
                case 0:
                    {
                        long fGuid = -1;
                        fGuid = long.Parse(tempUrl[1]);
                        // Clicking your own name opens the hero panel; any other player triggers
                        // an info request, and the link position is saved for later use.
                        if (Singleton<ObjManager>.Instance.MainPlayer.GUID == fGuid)
                        {
                            UIManager.AddCacheUIInfoToUI(EUI.HeroPanel,0);
                            UIManager.ShowUI(EUI.HeroPanel);
                        }
                        else
                        {
                            ChatTool.GetUrlPositionInLabel(this.m_NoticeLabel, m_Url1, out pos, false);
                            // Converts the link position from label-local space into the space of
                            // the first UIRoot.
                            pos = UIRoot.list[0].transform.InverseTransformPoint(this.m_NoticeLabel.cachedTransform.TransformPoint(pos));
                            CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
                            msg.Guid = fGuid;
                            NetworkSystem.Instance.SendMessage(msg);

                            // 记录聊天框中的坐标
                            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
                        }
                    }
                    break;
                case 1:
                    int temId = -1;
                    CItem cItem = null;
                    EItemClass itemClass;

                    ChatTool.GetUrlPositionInLabel(this.m_NoticeLabel, m_Url2, out pos, false);
                    pos = UIRoot.list[0].transform.InverseTransformPoint(this.m_NoticeLabel.cachedTransform.TransformPoint(pos));
                    temId = int.Parse(tempUrl[1]);
                    itemClass = ItemTool.GetItemClass(temId);
                    // Tips are flagged for adjustment when the link sits at or left of the root's
                    // origin on the x axis.
                    adjustPos = pos.x > 0 ? false : true;

                    cItem = new CItem();
                    cItem.ItemId = temId;
                    // Items that have an equipment attribute table get equipment tips; all others
                    // get common item tips, which take their arguments in a different order.
                    if (cItem.GetEquipAttrTab != null)
                    {
                        Singleton<TipsManager>.Instance.ShowCommonEquipTips(pos, adjustPos, cItem);
                    }
                    else
                    {
                        Singleton<TipsManager>.Instance.ShowCommonItemTips(cItem, adjustPos, pos);
                    }
                    break;
            }
        }
    }

    #endregion
}
