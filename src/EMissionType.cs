public enum EMissionType
{
    MT_MAIN = 0,
    MissionAward,
    Mission_Artifact,
    Mission_SkyHole,
    EMT_MAIN_CITY,
    EMT_BRANCH_CITY,
    EMT_MAIN_HIDDEN,
    MissionType_MainMission,
}
