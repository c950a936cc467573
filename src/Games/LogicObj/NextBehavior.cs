namespace Games.LogicObj
{
    /** 行为响应*/
    public enum NextBehavior
    {
        /// <summary>
        /// NONE is 0, and MOVE, SKILL and SWITCH follow as 1, 2 and 3.
        /// </summary>
        NONE = 0,			// 不变
        MOVE,				// 移动
        SKILL,				// 使用技能
        SWITCH,				// 切换状态机
    };
}
