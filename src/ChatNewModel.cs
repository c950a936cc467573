/*
 * Holds the data behind chat messages and shared item displays. ChatInfo is a pooled record of one
 * chat message: its channel, text, link entries, sender details, voice data and server info. Every
 * Init overload calls CleanUp first, so a recycled instance starts from defaults and keeps only
 * the fields its source supplies. ShowItem copies a ChatShowEquip once, in its constructor, into a
 * snapshot that is mostly read-only. SensitiveWord is a plain holder with no logic.
 */
using System.Collections.Generic;
using System;
using LitJson;
using Shark;
using Games;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;

/// <summary>
/// Plain data holder: First starts as the null character and LastWord starts empty, so a new
/// instance can be filled without further setup.
/// </summary>
public sealed class SensitiveWord
{
	public char First = '\0';

	public Dictionary<char, List<string>> LastWord = new Dictionary<char, List<string>>();
}

/// <summary>
/// Recycle hands the instance to the pool given to InitPool, so InitPool must run before any
/// Recycle call.
/// </summary>
public class ChatInfo : IPoolAllocatedObject<ChatInfo>
{
    /// <summary>
    /// A value of -1 marks a field as unset; CleanUp puts every such field back to -1 before each
    /// Init.
    /// </summary>
    private EChannalType m_Channal = EChannalType.ECT_Nil;
    private string m_Contents = null;
    /// <summary>
    /// Created once and then only cleared, so the same list object is reused across recycles unless
    /// the UrlData setter replaces it.
    /// </summary>
    private List<UrlData> m_UrlData = null;

    private long m_lGuid = -1;
    private string m_Name = null;
    private int m_Vip = 0;
    private int m_MenPai = -1;
    private int m_Level = -1;
    private int m_HuaShenLevel = -1;

    private bool m_IsMainPlayerSend = false;
    private bool m_AutoSend = false;
    private long m_lSendTime = -1;
    private long m_lRecGuid = -1;

    /// <summary>
    /// Only Init(JsonData) and Init(ChatInfo, bool) can set this to true; every other path leaves
    /// it false.
    /// </summary>
    private bool m_IsDataTime = false;

    /// <summary>
    /// IsSoundChat is true when this guid is above zero or m_SoundData is non-null, so either one
    /// alone marks a voice message.
    /// </summary>
    private ulong m_lSoundDataGuid = 0;
    private string m_SoundData = null;
    private float m_fSoundDataLength = 0.0f;

    /// <summary>
    /// IsKuaFu reads m_ServerName, so any Init path that leaves it null also makes IsKuaFu false.
    /// </summary>
    private int m_nWorldId = -1;
    private string m_ServerName = null;

    private bool m_isRobot = false;

    private int m_EmotionId = -1;
    //饰品配饰ID
    private int m_HeadPeiShiId = -1;
    private int m_ChatPeiShiId = -1;
    /// <summary>
    /// No Init overload that takes sender details sets this; only SetSexData and the copying Init
    /// do. Because Init calls CleanUp, SetSexData has to be called after Init.
    /// </summary>
    private int m_Sex = -1;

    /// <summary>
    /// Set by the overloads that take qqdata and by the copying Init, which assigns the source's
    /// reference.
    /// </summary>
    public SMDQQGameData QQDataWanKaInfo { get; private set; }

    /// <summary>
    /// CleanUp does not touch m_Pool, so an instance keeps its pool across reuse.
    /// </summary>
    ObjectPool<ChatInfo> m_Pool = null;
    public void InitPool(ObjectPool<ChatInfo> objPool)
    {
        m_Pool = objPool;
    }

    public ChatInfo Downcast()
    {
        return this;
    }

    public void Recycle()
    {
        m_Pool.Recycle(this);
    }

    /// <summary>
    /// Calling CleanUp here makes m_UrlData non-null from construction on, which the Init overloads
    /// rely on when they call AddRange without a null check.
    /// </summary>
    public ChatInfo()
    {
        CleanUp();
    }
    public void CleanUp()
    {
        m_Channal = EChannalType.ECT_Nil;
        m_Contents = null;

        // A null list, for example after UrlData was set to null, is rebuilt here rather than left
        // null.
        if (m_UrlData == null)
            m_UrlData = new List<UrlData>();
        m_UrlData.Clear();

        m_lGuid = -1;
        m_Name = null;
        m_Vip = 0;
        m_MenPai = -1;
        m_Level = -1;
        m_HuaShenLevel = -1;

        m_IsMainPlayerSend = false;
        m_AutoSend = false;
        m_lRecGuid = -1;
        m_lSendTime = -1;

        m_IsDataTime = false;

        m_lSoundDataGuid = 0;
        m_SoundData = null;
        m_fSoundDataLength = 0.0f;

        m_nWorldId = -1;
        m_ServerName = null;

        m_EmotionId = -1;
        m_HeadPeiShiId = -1;
        m_ChatPeiShiId = -1;
        m_Sex = -1;

        m_isRobot = false;

        QQDataWanKaInfo = null;
    }

    /// <summary>
    /// Adds the caller's UrlData entries by reference; a null urlData leaves the list empty.
    /// AutoSend comes from the argument here, while the overload at 263 forces it to true.
    /// </summary>
    public void Init(EChannalType type, string contents, List<UrlData> urlData, long lGuid, string name, int vip, int menPai, int nLevel, bool isMainPlayerSend, bool autoSend, long lRecGuid = -1, long lSendTime = -1, int nWorldId = -1, string strServerName = null, int nHeadId = -1, int nChatId = -1, int nEmotionId = -1, bool isRobot = false, int nHuaShenLevel = -1,SMDQQGameData qqdata = null)
    {
        CleanUp();

        m_Channal = type;
        m_Contents = contents;

        if (urlData != null)
        {
            m_UrlData.AddRange(urlData);
        }

        m_lGuid = lGuid;
        m_Name = name;
        m_Vip = vip;
        m_MenPai = menPai;
        m_Level = nLevel;
        m_HuaShenLevel = nHuaShenLevel;
        m_IsMainPlayerSend = isMainPlayerSend;
        m_AutoSend = autoSend;
        m_lRecGuid = lRecGuid;
        m_lSendTime = lSendTime;

        m_IsDataTime = false;

        m_nWorldId = nWorldId;
        m_ServerName = strServerName;
        m_HeadPeiShiId = nHeadId;
        m_ChatPeiShiId = nChatId;
        m_EmotionId = nEmotionId;
        m_isRobot = isRobot;
        QQDataWanKaInfo = qqdata;
    }

    public void SetSexData(int sex)
    {
        m_Sex = sex;
    }
    /// <summary>
    /// Only Contents, UrlData, Name and SoundData are null-checked. Every other key read here is
    /// converted without a check, so each one must be present and parse. For example, "Channal": 3
    /// becomes the string "3" and then the enum value 3. WorldId, ServerName, robot, head, chat and
    /// sex fields, and QQ data are not read and stay at their CleanUp defaults.
    /// </summary>
    public void Init(JsonData vData)
    {
        CleanUp();

        m_Channal = (EChannalType)System.Convert.ToInt32(vData["Channal"].ToString());
        if (vData["Contents"] != null)
            m_Contents = vData["Contents"].ToString();

        // The string is parsed into a temporary list. Its entries are added to m_UrlData before
        // that list is passed to ChatTool.RecleUrlDataList.
        if (vData["UrlData"] != null)
        {
            string urlDataStr = vData["UrlData"].ToString();
            List<UrlData> urlList = ChatTool.GetUrlDataFromString(urlDataStr);
            m_UrlData.AddRange(urlList);
            ChatTool.RecleUrlDataList(urlList);
        }

        m_lGuid = System.Convert.ToInt64(vData["Guid"].ToString());
        if (vData["Name"] != null)
            m_Name = vData["Name"].ToString();

        m_IsMainPlayerSend = System.Convert.ToBoolean(vData["IsMainPlayerSend"].ToString());
        m_AutoSend = System.Convert.ToBoolean(vData["AutoSend"].ToString());
        m_lRecGuid = System.Convert.ToInt64(vData["RecGuid"].ToString());
        m_lSendTime = System.Convert.ToInt64(vData["SendTime"].ToString());

        m_IsDataTime = System.Convert.ToBoolean(vData["IsDataTime"].ToString());

        m_lSoundDataGuid = System.Convert.ToUInt64(vData["SoundDataGuid"].ToString());
        if (vData["SoundData"] != null)
            m_SoundData = vData["SoundData"].ToString();
        m_fSoundDataLength = float.Parse(vData["SoundDataLength"].ToString());

        m_Level = System.Convert.ToInt32(vData["Level"].ToString());
        m_HuaShenLevel = System.Convert.ToInt32(vData["HuaShenLevel"].ToString());
        m_MenPai = System.Convert.ToInt32(vData["MenPai"].ToString());
        m_Vip = System.Convert.ToInt32(vData["Vip"].ToString());
        m_EmotionId = System.Convert.ToInt32(vData["Emotion"].ToString());
    }

    /// <summary>
    /// Builds a copy of another message. Each link entry goes through ChatTool.CloneUrlData rather
    /// than being added directly as in the other overloads. IsDataTime comes from the parameter,
    /// not from the source, and this is the only Init that carries Sex over.
    /// </summary>
    public void Init(ChatInfo vChatInfo, bool bIsDataTime = false)
    {
        CleanUp();

        m_Channal = vChatInfo.Channal;
        m_Contents = vChatInfo.Contents;

        for (int i = 0; i < vChatInfo.UrlData.Count; i++)
        {
            m_UrlData.Add(ChatTool.CloneUrlData(vChatInfo.UrlData[i]));
        }

        m_lGuid = vChatInfo.Guid;
        m_Name = vChatInfo.Name;
        m_MenPai = vChatInfo.MenPai;
        m_Level = vChatInfo.Level;
        m_HuaShenLevel = vChatInfo.HuaShenLevel;

        m_IsMainPlayerSend = vChatInfo.IsMainPlayerSend;
        m_AutoSend = vChatInfo.AutoSend;
        m_lRecGuid = vChatInfo.RecGuid;
        m_lSendTime = vChatInfo.SendTime;

        m_lSoundDataGuid = vChatInfo.SoundDataGuid;
        m_SoundData = vChatInfo.SoundData;
        m_fSoundDataLength = vChatInfo.SoundDataLength;

        m_IsDataTime = bIsDataTime;

        m_Vip = vChatInfo.Vip;
        m_nWorldId = vChatInfo.WorldId;
        m_ServerName = vChatInfo.ServerName;
        m_HeadPeiShiId = vChatInfo.HeadPeiShiId;
        m_ChatPeiShiId = vChatInfo.ChatPeiShiId;
        m_EmotionId = vChatInfo.EmotionId;
        m_isRobot = vChatInfo.IsRobot;
        m_Sex = vChatInfo.Sex;
        QQDataWanKaInfo = vChatInfo.QQDataWanKaInfo;
    }

    /// <summary>
    /// Builds a message with no sender. ismessage true gives ECT_Message and false gives
    /// ECT_System. Name becomes an empty string rather than null.
    /// </summary>
    public void Init(string contents, bool ismessage, List<UrlData> urlData = null)
    {
        CleanUp();

        m_Channal = ismessage ? EChannalType.ECT_Message : EChannalType.ECT_System;

        m_Contents = contents;
        if (urlData != null)
        {
            m_UrlData.AddRange(urlData);
        }

        m_lGuid = -1;
        m_Name = "";
        m_IsMainPlayerSend = false;
        m_AutoSend = false;
    }

    /// <summary>
    /// Minimal message: only channel, text, an optional name (which may stay null) and optional
    /// links are set; the sender fields keep their unset values.
    /// </summary>
    public void Init(EChannalType type, string contents, string name = null, List<UrlData> url = null)
    {
        CleanUp();

        m_Channal = type;
        m_Contents = contents;
        m_Name = name;
        if (url != null)
            m_UrlData.AddRange(url);
        m_IsDataTime = false;
    }

    /// <summary>
    /// Unlike the overload at 116, this one always sets AutoSend to true and takes no link list or
    /// robot flag.
    /// </summary>
    public void Init(EChannalType type, string contents, long lGuid, string name, int vip, int menPai, int nLevel, bool isMainPlayerSend, long lRecGuid, long lSendTime, int nWorldId = -1, string strServerName = null, int nHeadId = -1, int nChatId = -1, int nEmotionId = -1, int nHuaShenLevel = -1, SMDQQGameData qqdata = null)
    {
        CleanUp();

        m_Channal = type;
        m_Contents = contents;
        m_lGuid = lGuid;
        m_Name = name;
        m_Vip = vip;
        m_MenPai = menPai;
        m_Level = nLevel;
        m_HuaShenLevel = nHuaShenLevel;
        m_IsMainPlayerSend = isMainPlayerSend;
        m_lRecGuid = lRecGuid;
        m_lSendTime = lSendTime;
        m_AutoSend = true;
        m_IsDataTime = false;
        m_nWorldId = nWorldId;
        m_ServerName = strServerName;
        m_HeadPeiShiId = nHeadId;
        m_ChatPeiShiId = nChatId;
        m_EmotionId = nEmotionId;
        QQDataWanKaInfo = qqdata;
    }

    /// <summary>
    /// Voice-message overload. AutoSend and IsDataTime stay false, and WorldId and ServerName stay
    /// unset, so IsKuaFu is false. If lSoundDataGuid is 0 and vSoundData is null, IsSoundChat is
    /// false even through this path.
    /// </summary>
    public void Init(EChannalType type, string contents, long lGuid, string name, int vip, int menPai, int nLevel, bool isMainPlayerSend, long lSendTime, ulong lSoundDataGuid, float fSoundDataLength, string vSoundData = null, long lRecGuid = -1, int nHeadId = -1, int nChatId = -1, int nHuaShenLevel = -1, SMDQQGameData qqdata = null)
    {
        CleanUp();

        m_Channal = type;
        m_Contents = contents;
        m_lGuid = lGuid;
        m_Name = name;
        m_Vip = vip;
        m_MenPai = menPai;
        m_Level = nLevel;
        m_HuaShenLevel = nHuaShenLevel;
        m_IsMainPlayerSend = isMainPlayerSend;
        m_lSendTime = lSendTime;

        m_lSoundDataGuid = lSoundDataGuid;
        m_SoundData = vSoundData;
        m_fSoundDataLength = fSoundDataLength;
        m_lRecGuid = lRecGuid;

        m_HeadPeiShiId = nHeadId;
        m_ChatPeiShiId = nChatId;
        QQDataWanKaInfo = qqdata;
    }

	public int HeadPeiShiId => m_HeadPeiShiId;

	public int ChatPeiShiId => m_ChatPeiShiId;

	public int EmotionId => m_EmotionId;

	public EChannalType Channal {
        get { return m_Channal; }
        set { m_Channal = value; }
    }

    public string Contents {
        get { return m_Contents; }
        set { m_Contents = value; }
    }

    public long Guid {
        get { return m_lGuid; }
        set { m_lGuid = value; }
    }

    public string Name {
        get { return m_Name; }
        set { m_Name = value; }
    }

    public bool IsRobot {
        get { return m_isRobot; }
        set { m_isRobot = value; }
    }

    public int Vip {
        get { return m_Vip; }
        set { m_Vip = value; }
    }

    /// <summary>
    /// Always returns an empty string; no field backs it.
    /// </summary>
    public string HeadInfo {
        get { return ""; }
    }

    public int Level {
        get { return m_Level; }
    }

    public int HuaShenLevel {
        get { return m_HuaShenLevel; }
    }

    public bool IsMainPlayerSend {
        get { return m_IsMainPlayerSend; }
        set { m_IsMainPlayerSend = value; }
    }

    public bool IsDataTime {
        get { return m_IsDataTime; }
    }

    /// <summary>
    /// Replacing the list here bypasses the reuse in CleanUp. If null is assigned, CleanUp creates
    /// a fresh list on the next reuse.
    /// </summary>
    public List<UrlData> UrlData {
        get { return m_UrlData; }
        set { m_UrlData = value; }
    }

    public bool AutoSend {
        get { return m_AutoSend; }
        set { m_AutoSend = value; }
    }

    public long SendTime {
        get { return m_lSendTime; }
        set { m_lSendTime = value; }
    }

    public long RecGuid {
        get { return m_lRecGuid; }
    }

    public int MenPai {
        get { return m_MenPai; }
    }

    public ulong SoundDataGuid {
        get { return m_lSoundDataGuid; }
    }

    public string SoundData {
        get { return m_SoundData; }
    }

    public int WorldId {
        get { return m_nWorldId; }
    }

    public string ServerName {
        get { return m_ServerName; }
    }

    public float SoundDataLength {
        get { return m_fSoundDataLength; }
    }

    public int Sex {
        get { return m_Sex; }
    }

    /// <summary>
    /// Example: guid 0 with SoundData "x" gives true; guid 0 with SoundData null gives false.
    /// </summary>
    public bool IsSoundChat {
        get { return (m_lSoundDataGuid > 0 || m_SoundData != null); }
    }

    /// <summary>
    /// A message the main player sent is never cross-server. A received message counts as
    /// cross-server only when ServerName is neither null nor empty.
    /// </summary>
    public bool IsKuaFu {
        get { return !m_IsMainPlayerSend && !string.IsNullOrEmpty(m_ServerName); }
    }
}

/// <summary>
/// Snapshot of a shown equipment item. All fields are filled once by the constructor, and most are
/// exposed only through getters.
/// </summary>
public class ShowItem
{
    /// <summary>
    /// Stays null when the source has no Equip; otherwise it holds a new CItem built from the
    /// source data.
    /// </summary>
    private CItem m_Equip = null;
    private int m_GodLevel;
    private List<int> m_Diamond;
    private int m_TattooLevel;
    private int m_EquipQHLevel;
    /// <summary>
    /// Public field that the VipLvl property also reads and writes.
    /// </summary>
    public int m_VipLvl;
    private long m_ShouHuLimit = 0;
    public int LingGongCSId { get; set; }
    public int LingYuCSId { get; set; }
    private int m_OwnerLevel;
    private int m_Id;
    private int m_XingHunLevel;
    private int m_ZhuHunShenBingLevel;
    private int m_ZhuHunBaoshiLevel;
    public long ShouHuLimit => m_ShouHuLimit;
    /// <summary>
    /// Exposed through the Componet property under that name.
    /// </summary>
    private int m_Component;
    public int Componet => m_Component;

    /// <summary>
    /// Stays null unless the source list has entries, so readers must check for null rather than
    /// for an empty list.
    /// </summary>
    private List<long> m_XiLianAttrList;

    /// <summary>
    /// One inner list per suit entry, each holding that entry's stones sorted by level, highest
    /// first.
    /// </summary>
    private List<List<EquipSetStone>> m_EquipSuitDataList;
    private List<SMDEquipFusionData> m_EquipFusionDataList;

    public List<long> XiLianAttrList => m_XiLianAttrList;

    public List<List<EquipSetStone>> EquipSuitDataList => m_EquipSuitDataList;

    public List<SMDEquipFusionData> EquipFusionDataList => m_EquipFusionDataList;

    public CItem Equip
    {
        get { return m_Equip; }
        set { m_Equip = value; }
    }
    private SMDEquipFuLingUnit m_GhostUnit;
    public SMDEquipFuLingUnit GhostUnit => m_GhostUnit;

    private SMDShenShouItem m_ShenShouItem;
    private SMDWarPetEquipData m_WarPetEquipItem;
    private SMDShenWangEquip m_ZhanJiaItem;

    public int GodLevel
    {
        get { return m_GodLevel; }
    }

    public List<int> Diamond
    {
        get { return m_Diamond; }
    }

    public int TattooLevel
    {
        get { return m_TattooLevel; }
        set { m_TattooLevel = value; }
    }

    public int EquipQHLevel
    {
        get { return m_EquipQHLevel; }
        set { m_EquipQHLevel = value; }
    }

    public int VipLvl
    {
        get { return m_VipLvl; }
        set { m_VipLvl = value; }
    }

    public int OnwerLevel
    {
        get
        {
            return m_OwnerLevel;
        }
        set
        {
            m_OwnerLevel = value;
        }
    }

    public SMDShenShouItem ShenShouItem => m_ShenShouItem;

    public SMDWarPetEquipData WarPetEquipItem => m_WarPetEquipItem;

    public SMDShenWangEquip ZhanJiaItem => m_ZhanJiaItem;

    public int Id => m_Id;

    public int XingHunLevel => m_XingHunLevel;

    public int ZhuHunShenBingLevel => m_ZhuHunShenBingLevel;

    public int ZhuHunBaoshiLevel => m_ZhuHunBaoshiLevel;

    /// <summary>
    /// Fields whose source flag is unspecified keep a default. The god and tattoo levels use -1; QH
    /// level, Id, XingHun and ZhuHun levels and the CS ids use 0.
    /// </summary>
    public ShowItem(ChatShowEquip vEquip)
    {
        if (vEquip.Equip != null)
        {
            m_Equip = new CItem(vEquip.Equip);
        }

        // Using -1 here keeps "not sent" apart from a real level of 0.
        m_GodLevel = vEquip.GodEquipLevelSpecified ? vEquip.GodEquipLevel : -1;

        m_Diamond = vEquip.EquipInlayUnit == null ? null : vEquip.EquipInlayUnit.SlotArray;

        m_TattooLevel = vEquip.TattooLevelSpecified ? vEquip.TattooLevel : -1;

        // Unlike the god and tattoo levels, an unspecified QH level becomes 0, not -1.
        m_EquipQHLevel = vEquip.EquipQHLevelSpecified ? vEquip.EquipQHLevel : 0;

        m_VipLvl = vEquip.VipLvl;
        m_Component = vEquip.Component;

        // Zero or negative owner levels are skipped, so the field stays at 0.
        if(vEquip.OwnerLevel > 0)
            OnwerLevel = vEquip.OwnerLevel;

        // Copied into a new list, so later changes to the source list do not reach this one.
        if (vEquip.XiLianAttrList != null && vEquip.XiLianAttrList.Count > 0)
        {
            m_XiLianAttrList = new List<long>();
            m_XiLianAttrList.AddRange(vEquip.XiLianAttrList);
        }

        if (vEquip.EquipSuitDataList != null && vEquip.EquipSuitDataList.Count > 0)
        {
            m_EquipSuitDataList = new List<List<EquipSetStone>>();

            for (int i = 0; i < vEquip.EquipSuitDataList.Count; ++i)
            {
                var items = new List<EquipSetStone>();
                var data = vEquip.EquipSuitDataList[i];
                // j, the stone's position in SuitStoneList, is passed in before sorting, so each
                // stone keeps its original slot index after being reordered.
                for (int j = 0; j < data.SuitStoneList.Count; ++j)
                {
                    var stone = data.SuitStoneList[j];
                    var item = new EquipSetStone(stone.ItemId, stone.Level, j);
                    items.Add(item);
                }
                // Subtracting left from right sorts by level, highest first. Example: levels 2, 5,
                // 3 become 5, 3, 2. List.Sort is not stable, so stones with equal levels may
                // change order.
                items.Sort((holeLeft, holeRight) => holeRight.Level - holeLeft.Level);

                m_EquipSuitDataList.Add(items);
            }
        }

        // Like XiLianAttrList, this stays null for a null or empty source and is otherwise copied
        // into a new list.
        if (vEquip.EquipFusionData != null && vEquip.EquipFusionData.Count > 0)
        {
            m_EquipFusionDataList = new List<SMDEquipFusionData>();
            m_EquipFusionDataList.AddRange(vEquip.EquipFusionData);
        }

        // These references are assigned only when present, so each field stays null if the source
        // has no value.
        if (vEquip.GhostUnit != null)
        {
            m_GhostUnit = vEquip.GhostUnit;
        }

        // The auto-properties default to 0, so an unspecified id reads as 0.
        if(vEquip.LingGongCSIdSpecified)
            LingGongCSId = vEquip.LingGongCSId;

        if(vEquip.LingYuCSIdSpecified)
            LingYuCSId = vEquip.LingYuCSId;
        if (vEquip.ShenShouItem != null)
        {
            m_ShenShouItem = vEquip.ShenShouItem;
        }
        if (vEquip.WarPetItem != null)
        {
            m_WarPetEquipItem = vEquip.WarPetItem;
        }

        if (vEquip.ZhanJiaItem != null)
        {
            m_ZhanJiaItem = vEquip.ZhanJiaItem;
        }
        if (vEquip.IdSpecified)
        {
            m_Id = vEquip.Id;
        }

        if (vEquip.XingHunLevelSpecified)
        {
            m_XingHunLevel = vEquip.XingHunLevel;
        }

        // Copied without any specified check, unlike the levels around it.
        m_ShouHuLimit = vEquip.ShouHuLimit;

        if (vEquip.ZhuHunShenBingLevelSpecified)
        {
            m_ZhuHunShenBingLevel = vEquip.ZhuHunShenBingLevel;
        }

        if(vEquip.ZhuHunBaoshiLevelSpecified)
        {
            m_ZhuHunBaoshiLevel = vEquip.ZhuHunBaoshiLevel;
        }

    }
}
