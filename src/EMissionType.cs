public enum EMissionType
{
    MT_MAIN = 0,
    MissionAward,
    Mission_Artifact,
    Mission_SkyHole,
    // Tab_MissionBase.MissionType values, numbered as EMission_Type.
    EMT_MAIN_CITY = 0,
    EMT_BRANCH_CITY = 1,
    EMT_MAIN_HIDDEN = 6,
    MissionType_MainMission = 0,
}
