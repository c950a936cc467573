namespace Games.GlobeDefine
{
    /// <summary>
    /// Copy scenes (PlayerData.CopySceneId) the client treats apart: the new player's first copy.
    /// </summary>
    public enum CopyType
    {
        eCopyType_New_Rookie = 1,
    }
}
