/*
 * Stores one fellow breeding session as the client sees it: the target, the two fellows, a
 * breeding flag, a child-not-received flag and the time left. Remaining time is derived from the
 * breeding time left when lastCurTime was recorded and from Unity's realtimeSinceStartup.
 * GetBreedingLeftTime recomputes this value and caches it in leftTime, and GetLeftTime formats the
 * cached value. Two reset methods clear either the whole pairing or only the owner's side.
 */
using Shark;

namespace Games.Fellow
{
    public class FellowBreedingData
    {
        private ulong targetGuid;
        private ulong ownerFellowGuid;
        private ulong partnerFellowGuid;
        private int partnerFellowDataId;
        private int breedingLeftTime;
        private int lastCurTime;
        private int leftTime;
        private int isHaveNotReceiveChild;
        private bool isBreeding;

        public ulong TargetGuid
        {
            set { targetGuid = value; }
            get { return targetGuid; }
        }


        public ulong OwnerFellowGuid
        {
            get { return ownerFellowGuid; }
            set { ownerFellowGuid = value; }
        }

        public ulong PartnerFellowGuid
        {
            get { return partnerFellowGuid; }
            set { partnerFellowGuid = value; }
        }

        public int PartnerFellowDataId
        {
            get { return partnerFellowDataId; }
            set { partnerFellowDataId = value; }
        }

        public int LastCurTime
        {
            get { return lastCurTime; }
            set { lastCurTime = value; }
        }

        public int BreedingLeftTime
        {
            get { return breedingLeftTime; }
            set { breedingLeftTime = value; }
        }

        public bool IsBreeding
        {
            get { return isBreeding; }
            set { isBreeding = value; }
        }

        public int IsHaveNotReceiveChild
        {
            get { return isHaveNotReceiveChild; }
            set { isHaveNotReceiveChild = value; }
        }

        public int LeftTime
        {
            get { return leftTime; }
            set { leftTime = value; }
        }

        public void SetTargetGuid(ulong targetGuid)
        {
            this.targetGuid = targetGuid;
        }

        public void SetOwnerFellowGuid(ulong ownerFellowGuid)
        {
            this.ownerFellowGuid = ownerFellowGuid;
        }

        public void SetPartnerFellowGuid(ulong partnerFellowGuid)
        {
            this.partnerFellowGuid = partnerFellowGuid;  
        }

        public void SetPartnerFellowDataId(int partnerFellowDataId)
        {
            this.partnerFellowDataId = partnerFellowDataId;
        }

        public string GetLeftTime()
        {
            // Formats the value cached by the last GetBreedingLeftTime call, first clamping a
            // negative value to 0 in the field itself.
            if (leftTime <= 0)
            {
                leftTime = 0;
            }

            return Utils.GetTimeDiffFormatString(leftTime);
        }

        public int GetBreedingLeftTime()
        {
            // lastCurTime must be on the realtimeSinceStartup seconds scale. With breedingLeftTime
            // 600, lastCurTime 1000 and realtimeSinceStartup 1120.7, the cast gives 1120 and the
            // result is 480.
            leftTime = breedingLeftTime - ((int) UnityEngine.Time.realtimeSinceStartup - lastCurTime);
            if (leftTime < 0)
            {
                leftTime = 0;
            }
            return leftTime;
        }

        public void DecTime()
        {
            // Lowers the stored breeding time by one without touching lastCurTime.
            breedingLeftTime--;
        }

        public void cleanAllData()
        {

            // targetGuid, the time fields and the child flag are kept by this reset.
            ownerFellowGuid = 0;
            partnerFellowDataId = 0;
            partnerFellowGuid = 0;
            isBreeding = false;
        }

        public void cleanMyData()
        {
            // Only the owner's side is cleared; the partner guid and data id stay.
            ownerFellowGuid = 0;
            isBreeding = false;
        }
    }
}
