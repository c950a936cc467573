namespace Games.GlobeDefine
{
    public enum ELeaveCopySceneEventType
    {
        /// <summary>
        /// This is the only member and it is 0, so an unset value also equals it.
        /// </summary>
        Type_TianJiaoZhan = 0,
    }
}
