/*
 * Connects rank requests and replies to the UI through events. GetRankList sends a CG_RankListAsk
 * for a rank id and group, and OnGetRankList routes the returned units to a list-update event
 * chosen by the rank row's ShowType. Player detail replies are wrapped in a RankPlayerInfo
 * snapshot and broadcast, and a static helper formats a mount step-and-level label.
 */
using Shark;
using System.Collections.Generic;

public class RankManager
{
    public int CacheRankeBaseId
    {
        get;
        set;
    }
    public void Cleaer()
    {
        // -1 is the value this class writes to clear the cached rank base id.
        CacheRankeBaseId = -1;
    }
    public void GetRankList(int nRankType, int nGroup = 0)
    {
        // The search notice is turned off before the request goes out; OnGetRankList sets it again
        // once the reply arrives.
        CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse, null);

        CG_RankListAsk msg = new CG_RankListAsk();
        msg.Group = nGroup;
        msg.Id = nRankType;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnGetRankList(int nRankType, int nGroupId, List<SMDRankUnit> vList)
    {
        // More than one unit hides the notice, while an empty or single-entry list shows it.
        if (vList.Count >1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse, null);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeTrue, null);
        }

        Tab_RankBase itemRankBaseData = DataInstance<Tab_RankBase>.Instance.GetDataById(nRankType);
        if (null == itemRankBaseData)
            return;

        // ShowType 0 and 1 fire the same list update. 2 also passes the group id for the tower
        // list, 3 sends only the units to the ZhuQue list, and any other value fires nothing here.
        // An unknown rank id returns early, after the notice event.
        switch (itemRankBaseData.ShowType)
        {
            case 0:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankList, nRankType, vList);
                break;
            case 1:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankList, nRankType, vList);
                break;
            case 2:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerSmallRankingList, nRankType, nGroupId, vList);
                break;
            case 3:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhuQueRankList, vList);
                break;
        }

        // Rank types 300 and 301 fire Event_UpdateRankList again, so when their ShowType is 0 or
        // 1, listeners receive it twice.
        if (nRankType == 301 || nRankType == 300)
        {
            //更新左侧小面板
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankList, nRankType, vList);
        }
    }

    public void OnUpdatePlayerRankInfo(GC_RankViewPlayerInfo msg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRankPlayerInfo, new RankPlayerInfo(msg));
    }

    public static string GetZuoJiName(Tab_PetBase vPetData, int level)
    {
        var _sb = MyStrBuilder.Get();
        // For level 5 the result is the step name followed directly by "Lv.5".
        _sb.Append(Utils.GetStepName(vPetData.Step));
        _sb.Append("Lv.");
        _sb.Append(level);
        string result = _sb.ToString();
        MyStrBuilder.Recycle(_sb);
        return result;
    }

    public struct RankPlayerInfo
    {
        public readonly int rankId;
        public readonly long guid;
        public readonly long combatPower;
        public readonly int horse;
        public readonly int occupation;
        public readonly int wing;
        public readonly List<ChatShowEquip> otherEquipList;
        public readonly int starSoul;
        public readonly int warPet;
        public readonly int onLineState;
        public readonly SMDKneadFaceFinalData kneadFaceFinalData;
        public readonly List<AvatarColorInfo> avatarColorInfos;

        public readonly int ClothModelID;
        public readonly int WeaponModelID;
        public readonly int HairModelID;
        public readonly int Sex;
        public readonly List<SMDMaiDianData> MaiDianDataList;

        public RankPlayerInfo(GC_RankViewPlayerInfo msg)
        {
            rankId = msg.rankId;
            guid = msg.guid;
            combatPower = msg.fighting;
            horse = msg.horse;
            occupation = msg.occupation;
            wing = msg.wing;
            otherEquipList = msg.OtherEquipList;
            starSoul = msg.starSoul;
            onLineState = msg.onlineState;
            kneadFaceFinalData = msg.KneadFaceFinalData;
            avatarColorInfos = msg.AvatarColorInfo;

            ClothModelID = msg.ClothModelID;
            WeaponModelID = msg.WeaponModelID;
            HairModelID = msg.HairModelID;
            Sex = msg.Sex;
            warPet = msg.WarPetTableId;
            // MaiDianDataList is a new list filled from the message's entries, whereas
            // otherEquipList and avatarColorInfos keep references to the message's own lists.
            MaiDianDataList = new List<SMDMaiDianData>();
            MaiDianDataList.AddRange(msg.MaiDianList);
        }
    }
}
