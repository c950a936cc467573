namespace Games.GlobeDefine
{
    public enum ELeaveCopySceneEventType
    {
        /// <summary>
        /// It is 0, so an unset value also equals it.
        /// </summary>
        Type_TianJiaoZhan = 0,
        // The common leave event (run an activity on leaving), under the name FuncEventManager
        // checks; the same number, so a leave event set as Type_TianJiaoZhan is run.
        ELCSET_COMMON = 0,
    }
}
