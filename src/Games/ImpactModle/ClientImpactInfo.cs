using System.Collections.Generic;

namespace Games.ImpactModle
{
    /// <summary>
    /// A state (buff) the client shows on the player: its impact id, the sender or layer count
    /// (OverLayCount), when it started and how long it lasts (ms; a duration below 0 lasts
    /// forever), the skill it came from and the attributes it gives (value * 100 + attribute id).
    /// </summary>
    public class ClientImpactInfo
    {
        public int ImpactId = -1;
        public int OverLayCount = -1;
        public long StartTime = 0;
        public long Duration = -1;
        public int SkillId = -1;
        public List<int> Attrs = null;
        public bool IsForever = false;

        public ClientImpactInfo()
        {
        }

        public ClientImpactInfo(int nImpactId, int nOverLayCount, bool bForever)
        {
            ImpactId = nImpactId;
            OverLayCount = nOverLayCount;
            IsForever = bForever;
        }

        public ClientImpactInfo(int nImpactId, int nOverLayCount, long lStartTime, long lDuration, int nSkillId, List<int> attrs = null)
        {
            ImpactId = nImpactId;
            OverLayCount = nOverLayCount;
            StartTime = lStartTime;
            Duration = lDuration;
            SkillId = nSkillId;
            Attrs = attrs;
            IsForever = lDuration < 0;
        }

        public bool IsVaild()
        {
            return ImpactId >= 0 && (IsForever || GetLeftTime() > 0);
        }

        /// <summary>Ms left; -1 for a state that lasts forever (no time to show).</summary>
        public long GetLeftTime()
        {
            if (IsForever)
            {
                return -1;
            }
            return StartTime + Duration - ServerTimeHelper.CurServerTime;
        }
    }
}
