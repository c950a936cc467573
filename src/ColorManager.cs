/*
 * Builds bracketed colour tags from client dictionary strings and keeps them in static arrays and
 * fields for UI and chat text. It also picks which attribute-colour tag an equipment attribute
 * line should use, from item quality and star count, and toggles a button's enabled and disabled
 * child objects. InitColor must run before any of these are read. Until it does, the static arrays
 * hold nulls, the single fields hold empty strings, and the attribute getters return null. Each
 * getter takes a zero-based attribute index and makes it one-based before comparing it with the
 * star count.
 */
using Shark;
using UnityEngine;
using System.Text;
using Games.GlobeDefine;


/// <summary>
/// 颜色管理器,所有的颜色类表
/// </summary>
public class ColorManager
{

    /// <summary>
    /// Attribute colour tags filled by InitColor. The getters below read slot 0 as the plain
    /// colour, slot 1 as the active colour and slot 2 as the colour for the first attribute of
    /// quality 6 or higher.
    /// </summary>
    private string [] m_vecStrAttrColor = new string[4];
    /// <summary>
    /// Each static array is sized from the matching GlobeVar id table when the type initialises, so
    /// InitColor's loops fill every slot with the tag for the id at the same index.
    /// </summary>
    public static string[] ItemQualityColor = new string[GlobeVar.ItemQualityColor.Length];
    public static string[] ChatItemQualityColor = new string[GlobeVar.ChatItemQualityColor.Length];
    public static string[] UINeedGoldColor = new string[GlobeVar.UINeedGoldColor.Length];
    public static string[] UIItemNumColor = new string[GlobeVar.UIItemNumColor.Length];
    public static string EquipSetNameColor = "";
    public static string EquipSetGrayColor = "";
    public static string EquipSetAttrColor = "";
    /// <summary>
    /// Fixed at six slots because InitColor assigns exactly six stone colour ids one by one.
    /// </summary>
    public static string[] EquipSetStoneColor = new string[6];
    public static string[] ChatURLColor = new string[GlobeVar.ChatURLColor.Length];
    public static string ChatLabelColor = "";
    public static string[] UITextColor = new string[GlobeVar.UITextColor.Length];
    public static string[] ChannalColor = new string[GlobeVar.ChannalColor.Length];
    public static string[] ChatNameColor = new string[GlobeVar.ChatNameColor.Length];
    public static string MainChatNameColor = "";
    public static string[] GuildBattleCampColor = new string[GlobeVar.GuildBattleCampColor.Length];

    /// <summary>
    /// Slots of ItemQualityColor, which is indexed by item quality (see Utils.GetItemNameColor:
    /// 1 green, 2 blue, 3 purple, 4 orange, 5 red); slot 0 is the plain colour of quality 0.
    /// </summary>
    public enum ItemQualityColorIndex
    {
        Grey = 0,
        Green = 1,
        Blue = 2,
        Purple = 3,
        Orange = 4,
        Red = 5,
    }

    /// <summary>
    /// ItemQualityColor slot of a cost text: green when the cost can be paid, red when it cannot.
    /// </summary>
    public enum FONT_COLOR_TYPE
    {
        CAN = ItemQualityColorIndex.Green,
        NO = ItemQualityColorIndex.Red,
    }
    public void InitColor()
    {
        // One builder is cleared and reused for every tag, so each ToString call takes a fresh
        // snapshot and no strings are shared between slots.
        StringBuilder vBuilder = new StringBuilder();
        for (int i = 0; i < GlobeVar.ItemQualityColor.Length; ++i)
        {
            // Each tag is the looked-up dictionary string wrapped in square brackets.
            ItemQualityColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.ItemQualityColor[i])).Append("]").ToString();
        }

        for (int i = 0; i < GlobeVar.ChatItemQualityColor.Length; ++i)
        {
            ChatItemQualityColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChatItemQualityColor[i])).Append("]").ToString();
        }

        for (int i = 0; i < GlobeVar.UINeedGoldColor.Length; ++i)
        {
            UINeedGoldColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.UINeedGoldColor[i])).Append("]").ToString();
        }

        for (int i = 0; i < GlobeVar.UIItemNumColor.Length; ++i)
        {
            UIItemNumColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.UIItemNumColor[i])).Append("]").ToString();
        }

        // These single tags use literal dictionary ids rather than GlobeVar tables;
        // EquipSetNameColor and EquipSetAttrColor are built from the same id.
        EquipSetNameColor = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3719)).Append("]").ToString();
        EquipSetGrayColor = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3720)).Append("]").ToString();
        EquipSetAttrColor = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3719)).Append("]").ToString();
        EquipSetStoneColor[0] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3701)).Append("]").ToString();
        EquipSetStoneColor[1] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3709)).Append("]").ToString();
        EquipSetStoneColor[2] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3710)).Append("]").ToString();
        EquipSetStoneColor[3] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3711)).Append("]").ToString();
        EquipSetStoneColor[4] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3712)).Append("]").ToString();
        EquipSetStoneColor[5] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3713)).Append("]").ToString();

        for (int i = 0; i < GlobeVar.ChatURLColor.Length; ++i)
        {
            ChatURLColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChatURLColor[i])).Append("]").ToString();
        }

        ChatLabelColor = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3722)).Append("]").ToString();
        for (int i = 0; i < GlobeVar.UITextColor.Length; ++i)
        {
            UITextColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.UITextColor[i])).Append("]").ToString();
        }

        for (int i = 0; i < GlobeVar.ChannalColor.Length; ++i)
        {
            ChannalColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChannalColor[i])).Append("]").ToString();
        }
        for (int i = 0; i < GlobeVar.ChatNameColor.Length; ++i)
        {
            ChatNameColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.ChatNameColor[i])).Append("]").ToString();
        }
        MainChatNameColor = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3733)).Append("]").ToString();

        for (int i = 0; i < GlobeVar.GuildBattleCampColor.Length; ++i)
        {
            GuildBattleCampColor[i] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(GlobeVar.GuildBattleCampColor[i])).Append("]").ToString();
        }

        // Filled last, so the attribute getters only work after a full InitColor pass.
        m_vecStrAttrColor[0] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3702)).Append("]").ToString();
        m_vecStrAttrColor[1] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3703)).Append("]").ToString();
        m_vecStrAttrColor[2] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3707)).Append("]").ToString();
        m_vecStrAttrColor[3] = vBuilder.Clear().Append("[").Append(StrDictionary.GetClientDictionaryString(3713)).Append("]").ToString();
	}


    /// <summary>
    /// nIdx is zero-based. Example: quality 6, 2 stars, nIdx 0 becomes 1, 2 ≥ 1 and it is the first
    /// attribute, so slot 2. With nIdx 3 it becomes 4, 2 &lt; 4 and quality ≥ 6, so slot 1. Quality
    /// 5 in that case gives slot 0.
    /// </summary>
    public string GetAttrColor(int nQualuty,int nStarCount, int nIdx)
    {
        string vStr = m_vecStrAttrColor[0];
        // Makes the index one-based so that "star count ≥ index" means this attribute is covered
        // by the item's stars.
        nIdx++;
        if (nStarCount >= nIdx)
        {
            if (nQualuty >= 6 && nIdx == 1)
            {
                vStr = m_vecStrAttrColor[2];
            }
            else
            {
                vStr = m_vecStrAttrColor[1];
            }
        }
        else
        {
            // An attribute beyond the star count still uses the active colour on quality 6 or
            // higher; lower qualities keep slot 0.
            if (nQualuty >= 6)
            {
                vStr = m_vecStrAttrColor[1];
            }
        }
        return vStr;
    }

    /// <summary>
    /// Same rules as the quality and star overload, with the values read from the item's StartCount
    /// and GetQuality.
    /// </summary>
    public string GetAttrColor(Games.Item.CItem vItem, int nIdx)
    {
        string vStr = m_vecStrAttrColor[0];
        nIdx++;
        if (vItem.StartCount >= nIdx)
        {
            if (vItem.GetQuality() >= 6 && nIdx == 1)
            {
                vStr = m_vecStrAttrColor[2];
            }
            else
            {
                vStr = m_vecStrAttrColor[1];
            }
        }
        else
        {
            if (vItem.GetQuality() >= 6)
            {
                vStr = m_vecStrAttrColor[1];
            }
        }
        return vStr;
    }

    /// <summary>
    /// Quality 6 or higher always gives slot 1 and never slot 2. Lower qualities give slot 1 only
    /// when StartCount reaches the one-based index, otherwise slot 0.
    /// </summary>
    public string GetShenZhuangMiracleAttrColor(Games.Item.CItem vItem, int nIdx)
    {
        string vStr = m_vecStrAttrColor[0];
        nIdx++;
        if (vItem.GetQuality() >= 6)
        {
            vStr = m_vecStrAttrColor[1];
        }
        else
        {
            if (vItem.StartCount >= nIdx)
            {
                vStr = m_vecStrAttrColor[1];
            }
        }

        return vStr;
    }

    /// <summary>
    /// Quality 6 or higher gives slot 2 for the first attribute and slot 1 for the others.
    /// </summary>
    public string GetShenZhuangAttrColor(Games.Item.CItem vItem, int nIdx)
    {
        string vStr = m_vecStrAttrColor[0];
        nIdx++;
        if (vItem.GetQuality() >= 6)
        {
            if (nIdx == 1)
            {
                vStr = m_vecStrAttrColor[2];
            }
            else
            {
                vStr = m_vecStrAttrColor[1];
            }
        }
        else
        {
            // Below quality 6, three stars are added to the requirement. Example: nIdx 0 becomes
            // 1, so it needs StartCount ≥ 4 for slot 1.
            if (vItem.StartCount >= nIdx + 3)
            {
                vStr = m_vecStrAttrColor[1];
            }
        }

        return vStr;

    }
    
    /// <summary>
    /// Starts from slot 1, so this getter never returns slot 0. Slot 2 is chosen only for the first
    /// attribute when the equip row has exactly 5 stars and the item quality is exactly 6.
    /// </summary>
    public string GetXuanJiAttrColor(Tab_CommonItem vCom, Tab_EquipAttr vEquip, int nIdx)
    {
        string vStr = m_vecStrAttrColor[1];
        nIdx++;
        if (vEquip.StarCount == 5 && vCom.Quality == 6)
        {
            if (nIdx == 1)
            {
                vStr = m_vecStrAttrColor[2];
            }
        }
        return vStr;
    }

    /// <summary>
    /// Shows the child named "1" when the button is enabled and the child named "0" when it is
    /// disabled. SetActive is called only when a child's state differs, and a missing child is
    /// skipped. A null button does nothing.
    /// </summary>
    public static void SetBtnLabelColor(UIButton btn)
    {
        bool vState = false;
        if (btn == null)
            return;
        vState = btn.isEnabled;
        var vEnableTrans = btn.gameObject.transform.Find("1");
        if (vEnableTrans != null && vEnableTrans.gameObject.activeSelf != vState)
        {
            vEnableTrans.gameObject.SetActive(vState);
        }
        var vDisEnableTrans = btn.gameObject.transform.Find("0");
        if (vDisEnableTrans != null && vDisEnableTrans.gameObject.activeSelf == vState)
        {
            vDisEnableTrans.gameObject.SetActive(!vState);
        }
    }

    /// <summary>
    /// Quality comes from the Tab_OldGodItemBase row for the unit's Id. When there is no row, the
    /// result stays slot 0.
    /// </summary>
    public string GetGuShenMiracleAttrColor(SMDOldGodItemUnit vEquipItem, int nIdx)
    {
        string vStr = m_vecStrAttrColor[0];
        nIdx++;
      
        Tab_OldGodItemBase vTabBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vEquipItem.Id);
        if (vTabBase != null)
        {
            // Same rule as GetShenZhuangMiracleAttrColor: quality 6 or higher always gives slot 1,
            // and below that the unit's StarCount must reach the one-based index.
            if (vTabBase.Quality>= 6)
            {
                vStr = m_vecStrAttrColor[1];
            }
            else
            {
                if (vEquipItem.StarCount >= nIdx)
                {
                    vStr = m_vecStrAttrColor[1];
                }
            }
        }      
        return vStr;
    }


}
