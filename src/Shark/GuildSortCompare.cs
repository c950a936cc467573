/*
 * Gives a three-way comparison of two guild members by one chosen column, returning 1, -1 or 0, so
 * it can drive a list sort. Compare deals with null members itself, then passes both to Sort,
 * which switches on the column and compares the matching SMDGuildMember fields. Names go through
 * the character-by-character SortName. Most columns order so that the larger value compares
 * greater, but MenPai and Position are inverted, and LeaveTime ranks online members above offline
 * ones. Any column value the switch does not list, including Invalid, makes every pair compare
 * equal.
 */
using ProtoBuf;

namespace Shark
{
    public class GuildSortCompare
    {
        /// <summary>
        /// The numbers are column ids; 7 to 10 have no member, and any id without a case in Sort
        /// yields 0 for every pair.
        /// </summary>
        public enum GuildSortType
        {
            Invalid = -1,
            Name = 0,           //名称
            Realm = 1,          //境界
            Level = 2,          //等级
            MenPai = 3,         //门派
            Position = 4,       //职位
            CurWeekContribute = 5,//本周贡献
            NowContribute = 6,  //当前贡献
            TotalContribute = 11, //历史总贡献
            MonthDonation = 12, //当月捐献
            MonthGet = 13,      //当月领取
            HistoryDonation = 14,   //历史捐献
            JoinGuildTime = 15, //入会时间
            LeaveTime = 16, //离线时间,在线也算入离线时间      
        };


        /// <summary>
        /// Null members order first: a null is smaller than a non-null and two nulls are equal.
        /// That way Sort and SortName can read fields of both members without checking the members
        /// for null.
        /// </summary>
        public static int Compare(GuildSortType guildSortType, SMDGuildMember guildMember1, SMDGuildMember guildMember2)
        {
            int result = 0;
            if (guildMember1 == null && guildMember2 == null)
                return 0;
            else if (guildMember1 != null && guildMember2 == null)
                return 1;
            else if (guildMember1 == null && guildMember2 != null)
                return -1;

            // Reached only when both members are non-null.
            result = Sort(guildSortType, guildMember1, guildMember2);


            return result;
        }

        //升序比较名称
        static int SortName(SMDGuildMember guildMember1, SMDGuildMember guildMember2)
        {
            int result = 0;
            int index = 0;
            while (index < guildMember1.CharName.Length)
            {
                //前模比后模长，所以前模大
                if (index >= guildMember2.CharName.Length)
                {
                    result = 1;
                    break;
                }
                if (guildMember1.CharName[index] > guildMember2.CharName[index])
                {
                    result = 1;
                    break;
                }
                else if (guildMember1.CharName[index] == guildMember2.CharName[index])
                {
                    //长度相等且最后一个字符还相等则是相等
                    if ((index == guildMember1.CharName.Length - 1) && (index == guildMember2.CharName.Length - 1))
                    {
                        result = 0;
                        break;
                    }
                    //前模短但相等则后模大
                    if ((index == guildMember1.CharName.Length - 1) && (index < guildMember2.CharName.Length - 1))
                    {
                        result = -1;
                        break;
                    }
                }
                else
                {
                    result = -1;
                    break;
                }
                index++;
            }
            return result;
        }

        /// <summary>
        /// The result starts at 0 and only a matching case changes it, so ties and unlisted columns
        /// both compare equal.
        /// </summary>
        static int Sort(GuildSortType guildSortType, SMDGuildMember guildMember1, SMDGuildMember guildMember2)
        {
            int result = 0;
            switch (guildSortType)
            {
                case GuildSortType.Name:
                    result = SortName(guildMember1, guildMember2);
                    break;
                case GuildSortType.Realm:
                    // Realm is flattened to one key, big level times ten plus small level. Big 3
                    // small 2 gives 32, which beats big 2 small 9 at 29, so the big level decides
                    // first and the small level breaks ties.
                    if (guildMember1.RealmBigLevel * 10 + guildMember1.RealmSmallLevel > guildMember2.RealmBigLevel * 10 + guildMember2.RealmSmallLevel)
                    {
                        result = 1;
                    }
                    else if (guildMember1.RealmBigLevel * 10 + guildMember1.RealmSmallLevel < guildMember2.RealmBigLevel * 10 + guildMember2.RealmSmallLevel)
                    {
                        result = -1;
                    }

                    break;
                case GuildSortType.Level:
                    if (guildMember1.CharLevel > guildMember2.CharLevel)
                    {
                        result = 1;
                    }
                    else if (guildMember1.CharLevel < guildMember2.CharLevel)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.MenPai:
                    // Inverted sign: the larger MenPai value returns -1, so an ascending sort
                    // lists higher values first for this column and for Position below.
                    if (guildMember1.MenPai > guildMember2.MenPai)
                    {
                        result = -1;
                    }
                    else if (guildMember1.MenPai < guildMember2.MenPai)
                    {
                        result = 1;
                    }
                    break;
                case GuildSortType.Position:
                    if (guildMember1.GuildPosition > guildMember2.GuildPosition)
                    {
                        result = -1;
                    }
                    else if (guildMember1.GuildPosition < guildMember2.GuildPosition)
                    {
                        result = 1;
                    }
                    break;

                // The contribution, donation, request and join-time columns that follow all use
                // plain ascending order on their own field: the larger value returns 1.
                case GuildSortType.CurWeekContribute:
                    if (guildMember1.ThisWeekContribute > guildMember2.ThisWeekContribute)
                    {
                        result = 1;
                    }
                    else if (guildMember1.ThisWeekContribute < guildMember2.ThisWeekContribute)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.TotalContribute:
                    if (guildMember1.TotalContribute > guildMember2.TotalContribute)
                    {
                        result = 1;
                    }
                    else if (guildMember1.TotalContribute < guildMember2.TotalContribute)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.NowContribute:
                    if (guildMember1.CurContribute > guildMember2.CurContribute)
                    {
                        result = 1;
                    }
                    else if (guildMember1.CurContribute < guildMember2.CurContribute)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.MonthDonation:
                    if (guildMember1.NowDonationNum > guildMember2.NowDonationNum)
                    {
                        result = 1;
                    }
                    else if (guildMember1.NowDonationNum < guildMember2.NowDonationNum)
                    {
                        result = -1;
                    }
                    break;

                case GuildSortType.MonthGet:
                    if (guildMember1.NowRequestNum > guildMember2.NowRequestNum)
                    {
                        result = 1;
                    }
                    else if (guildMember1.NowRequestNum < guildMember2.NowRequestNum)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.HistoryDonation:
                    if (guildMember1.AllDonationNum > guildMember2.AllDonationNum)
                    {
                        result = 1;
                    }
                    else if (guildMember1.AllDonationNum < guildMember2.AllDonationNum)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.JoinGuildTime:
                    if (guildMember1.JoinTime > guildMember2.JoinTime)
                    {
                        result = 1;
                    }
                    else if (guildMember1.JoinTime < guildMember2.JoinTime)
                    {
                        result = -1;
                    }
                    break;
                case GuildSortType.LeaveTime:
                    // An online member compares greater than an offline one whatever their
                    // LastLoginTime. Two online members are equal and return at once, which gives
                    // the same 0 that the break would.
                    if (guildMember1.IsOnline && (!guildMember2.IsOnline))
                    {
                        result = 1;
                    }
                    else if ((!guildMember1.IsOnline) && guildMember2.IsOnline)
                    {
                        result = -1;
                    }
                    else if (guildMember1.IsOnline && guildMember2.IsOnline)
                    {
                        return 0;
                    }
                    else
                    {
                        // Both members are offline, so the larger LastLoginTime compares greater
                        // and an ascending sort puts the smallest LastLoginTime first.
                        if (guildMember1.LastLoginTime > guildMember2.LastLoginTime)
                        {
                            result = 1;
                        }
                        else if (guildMember1.LastLoginTime < guildMember2.LastLoginTime)
                        {
                            result = -1;
                        }
                    }
                    break;
            }
            return result;
        }
    }

}
