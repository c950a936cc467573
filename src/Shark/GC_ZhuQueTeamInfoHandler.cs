/*
 * Relays the team info to listeners, as the leader guid with the member list, without storing it.
 */
using System.Collections.Generic;
using Games.LogicObj;
using Games.Scene;

namespace Shark
{
    public class GC_ZhuQueTeamInfoHandler
    {
        public static void Execute(object msg)
        {
            GC_ZhuQueTeamInfo message = msg as GC_ZhuQueTeamInfo;
            if (null == message)
                return;
            CEventManager.Instance.FireEvent<long, List<TeamMemberInfo>>(EEventType.Event_UpdateZhuQueTeamInfo, message.LeaderGuid, message.TeamMemDataList);
        }
    }
}
