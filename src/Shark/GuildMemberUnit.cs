/*
 * Holds a client-side copy of one guild's data, taken from an SMDGuildData record and exposed
 * through read/write properties over private fields plus a few auto-properties. A unit can be
 * filled in one step, through the SMDGuildData constructor or InitData. It can also be filled in
 * two steps: the parameterless constructor, then InitStage1 for the scalar and text fields and
 * InitStage2 for the four lists. The lists are not copied, so the unit holds the same List
 * instances as the record and changes made through either side are seen by both. RankId and
 * MaxCapital are never read from the record and change only through their own setters.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    public class GuildMemberUnit
    {
        private long m_GuildGuid;
        private string m_GuildName;
        private string m_GuildDesc;
        private string m_GuildCreatorName;
        private long m_GuildCreatorGuidId;
        private int m_GuildLevel;
        private int m_GuildMembersCount;
        private int m_GuildMembersMax;
        private long m_GuildChiefGuid;
        private string m_GuildChiefName;
        /// <summary>
        /// Shares its list instance with the SMDGuildData last passed to InitData or InitStage2, as
        /// do the proposer, group and announcement lists; all four stay null on a unit from the
        /// parameterless constructor until one of those calls or a setter runs.
        /// </summary>
        private List<SMDGuildMember> m_GuildMembers;
        private int m_GuildContribute;
        private int m_CityId;
        private List<SMDGuildProposer> m_GuildProposers;
        private List<SMDGuildGroup> m_GuildGroups;
        private bool m_IsAutoAccept;
        private int m_OnlineMemberCount;
        private List<SMDGuildAnnouncement> m_Announcement;
        private string m_Weixin;
        private int m_Capital;
        /// <summary>
        /// No init method writes this field, so it keeps zero or whatever the MaxCapital setter
        /// last stored.
        /// </summary>
        private int m_MaxCapital;
        private int m_Dividend;
        private int m_Prosperity;
        private int m_FormationLevel;
        private int m_FormationExp;
        private long m_FormationResearchTime;
        private int m_Dinner;
        public long GuildGuidId
        {
            get { return m_GuildGuid; }
            set { m_GuildGuid = value; }
        }
        /// <summary>
        /// Not filled from SMDGuildData by any init method; it stays zero until a caller sets it.
        /// </summary>
        public int RankId { get; set; }
        public string GuildName
        {
            get { return m_GuildName; }
            set { m_GuildName = value; }
        }
        public string GuildDesc
        {
            get { return m_GuildDesc; }
            set { m_GuildDesc = value; }
        }
        public string CreatorName
        {
            get { return m_GuildCreatorName; }
            set { m_GuildCreatorName = value; }
        }
        public long CreatorGuidId
        {
            get { return m_GuildCreatorGuidId; }
            set { m_GuildCreatorGuidId = value; }
        }
        public int GuildLevel
        {
            get { return m_GuildLevel; }
            set { m_GuildLevel = value; }
        }
        public int GuildMemberCount
        {
            get { return m_GuildMembersCount; }
            set { m_GuildMembersCount = value; }
        }
        public int GuildMaxMemberCount
        {
            get { return m_GuildMembersMax; }
            set { m_GuildMembersMax = value; }
        }
        public long GuildChiefGuidId
        {
            get { return m_GuildChiefGuid; }
            set { m_GuildChiefGuid = value; }
        }
        public string GuildChiefName
        {
            get { return m_GuildChiefName; }
            set { m_GuildChiefName = value; }
        }

        public int GuildContribute
        {
            get { return m_GuildContribute; }
            set { m_GuildContribute = value; }
        }
        public int GuildCityId
        {
            get { return m_CityId; }
            set { m_CityId = value; }
        }

        public List<SMDGuildMember> GuildMemberDataList
        {
            get { return m_GuildMembers; }
            set { m_GuildMembers = value; }
        }
        public List<SMDGuildProposer> GuildProposersList
        {
            get { return m_GuildProposers; }
            set { m_GuildProposers = value; }
        }

        public List<SMDGuildGroup> GuildGroupDataList
        {
            get { return m_GuildGroups; }
            set { m_GuildGroups = value; }
        }

        public bool IsAutoAccept
        {
            get { return m_IsAutoAccept; }
            set { m_IsAutoAccept = value; }
        }
        public int OnlineMemberCount
        {
            get { return m_OnlineMemberCount; }
            set { m_OnlineMemberCount = value; }
        }
        public List<SMDGuildAnnouncement> Announcement
        {
            get { return m_Announcement; }
            set { m_Announcement = value; }
        }
        public string Weixin
        {
            get { return m_Weixin; }
            set { m_Weixin = value; }
        }
        public int Capital
        {
            get { return m_Capital; }
            set { m_Capital = value; }
        }
        public int MaxCapital
        {
            get { return m_MaxCapital; }
            set { m_MaxCapital = value; }
        }
        public int Dividend
        {
            get { return m_Dividend; }
            set { m_Dividend = value; }
        }
        public int Prosperity
        {
            get { return m_Prosperity; }
            set { m_Prosperity = value; }
        }
        public int FormationLevel
        {
            get { return m_FormationLevel; }
            set { m_FormationLevel = value; }
        }
        public int FormationExp
        {
            get { return m_FormationExp; }
            set { m_FormationExp = value; }
        }
        public long FormationResearchTime
        {
            get { return m_FormationResearchTime; }
            set { m_FormationResearchTime = value; }
        }
        public int Dinner
        {
            get { return m_Dinner; }
            set { m_Dinner = value; }
        }

        /// <summary>
        /// Filled from the record by both InitData and InitStage1, unlike RankId.
        /// </summary>
        public long CombatValue { get;  set; }
        /// <summary>
        /// Builds a fully filled unit by delegating to InitData. guildData must not be null, since
        /// InitData reads its members at once and would throw.
        /// </summary>
        public GuildMemberUnit(SMDGuildData guildData)
        {
            InitData(guildData);
        }
        /// <summary>
        /// Overwrites the unit's state from guildData in one pass, doing the work of InitStage1 and
        /// InitStage2 together. Calling it again on an existing unit refreshes that unit in place
        /// and leaves RankId and MaxCapital as they were.
        /// </summary>
        public void InitData(SMDGuildData guildData)
        {
            m_GuildGuid = guildData.Guid;
            m_GuildName = guildData.Name;
            m_GuildDesc = guildData.Desc;
            m_GuildCreatorName = guildData.CreatorName;
            m_GuildCreatorGuidId = guildData.CreatorId;
            m_GuildLevel = guildData.Level;
            m_GuildMembersCount = guildData.MemberCount;
            m_GuildMembersMax = guildData.MaxMemberCount;
            m_GuildChiefGuid = guildData.ChiefGuid;
            m_GuildChiefName = guildData.ChiefName;
            // This is a reference assignment: the unit and guildData now point at the same member
            // list, and the proposer, group and announcement assignments below behave the same
            // way.
            m_GuildMembers = guildData.Members;
            m_GuildContribute = guildData.Contribute;
            m_CityId = guildData.CityId;
            m_GuildProposers = guildData.Proposers;
            m_GuildGroups = guildData.Groups;
            m_IsAutoAccept = guildData.IsAutoAccept;
            m_OnlineMemberCount = guildData.OnlineMemberCount;
            m_Announcement = guildData.Announcement;
            // The record's member is spelled Weixing while the unit's field and property are
            // Weixin, so a search for one name will not find the other.
            m_Weixin = guildData.Weixing;
            m_Capital = guildData.Capital;
            m_Dividend = guildData.Dividend;
            m_Prosperity = guildData.Prosperity;
            m_FormationLevel = guildData.FormationLevel;
            m_FormationExp = guildData.FormationExp;
            m_FormationResearchTime = guildData.FormationResearchTime;
            m_Dinner = guildData.Dinner;

            CombatValue = guildData.CombatValue;
        }
        /// <summary>
        /// Leaves every field at its default (null lists and strings, zero numbers, false flag)
        /// until InitStage1 and InitStage2, InitData or the setters fill it.
        /// </summary>
        public GuildMemberUnit()
        {

        }
        /// <summary>
        /// Copies only the scalar and string fields and leaves the four list fields untouched. A
        /// unit filled by this step alone keeps whatever lists it held before, which are null on a
        /// fresh unit.
        /// </summary>
        public void InitStage1(SMDGuildData guildData)
        {
            m_GuildGuid = guildData.Guid;
            m_GuildName = guildData.Name;
            m_GuildDesc = guildData.Desc;
            m_GuildCreatorName = guildData.CreatorName;
            m_GuildCreatorGuidId = guildData.CreatorId;
            m_GuildLevel = guildData.Level;
            m_GuildMembersCount = guildData.MemberCount;
            m_GuildMembersMax = guildData.MaxMemberCount;
            m_GuildChiefGuid = guildData.ChiefGuid;
            m_GuildChiefName = guildData.ChiefName;
            m_GuildContribute = guildData.Contribute;
            m_CityId = guildData.CityId;
            m_IsAutoAccept = guildData.IsAutoAccept;
            m_OnlineMemberCount = guildData.OnlineMemberCount;
            m_Weixin = guildData.Weixing;
            m_Capital = guildData.Capital;
            m_Dividend = guildData.Dividend;
            m_Prosperity = guildData.Prosperity;
            m_FormationLevel = guildData.FormationLevel;
            m_FormationExp = guildData.FormationExp;
            m_FormationResearchTime = guildData.FormationResearchTime;
            m_Dinner = guildData.Dinner;
            CombatValue = guildData.CombatValue;
        }
        /// <summary>
        /// Fills just the four list fields by reference. This step writes no field that InitStage1
        /// writes, so the two stages can run in either order with the same end state.
        /// </summary>
        public void InitStage2(SMDGuildData guildData)
        {
            m_GuildMembers = guildData.Members;
            m_GuildProposers = guildData.Proposers;
            m_GuildGroups = guildData.Groups;
            m_Announcement = guildData.Announcement;
        }

    }
}
