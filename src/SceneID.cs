/// <summary>
/// Scene class ids (Tab_SceneClass) of the activity scenes.
/// </summary>
public enum SceneID
{
    Act_RuneExam = 1901,
    Act_MiningBattle = 1902,
    Act_Expedition = 1949,
    Adventure = 1950,
}
