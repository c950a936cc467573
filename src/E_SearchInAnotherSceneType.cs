public enum E_SearchInAnotherSceneType
{
    NPCSearch = 0,
}
