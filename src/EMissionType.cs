public enum EMissionType
{
    MT_MAIN = 0,
    MissionAward,
    Mission_Artifact,
    Mission_SkyHole,
    // Tab_MissionBase.MissionType values: 0 and 1 as EMission_Type's main and branch; 6 the hidden main missions.
    EMT_MAIN_CITY = 0,
    EMT_BRANCH_CITY = 1,
    EMT_MAIN_HIDDEN = 6,
    MissionType_MainMission = 0,
}
