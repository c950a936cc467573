using UnityEngine;

namespace Games.Fellow
{
    /** 战鹰属性定义 */
    enum FELLOWATTR
    {
        ATTR_ATTACK = 0,	//!< 攻击力	 
        ATTR_HIT,		    //!< 命中
        ATTR_CRITICAL,		//!< 暴击
        ATTR_GUARD,		    //!< 守护
        ATTR_BLESS,		    //!< 祝福
    };

    /** 战鹰职业定义 */
    enum FELLOWCHARACTERTYPE
    {
        ASTUTE = 0,			// 机敏
        VALOR = 1,			// 勇武
        PRUDENT = 2,		// 稳重
        LOYAL = 3,			// 忠诚
        TIMID = 4			// 胆小
    };

    /** 战鹰战斗类型 */
    enum FELLOWATTACK
    {
        /// <summary>
        /// Attack types start at 1, so 0 is not a valid FELLOWATTACK value.
        /// </summary>
        PHYSCIS = 1,	// 物攻
        MAGIC = 2		// 魔攻
    };

    /** 战鹰品质定义 */
    enum FELLOWQUALITY
    {
        WHITE = 0,
        GREEN = 1,
        BLUE = 2,
        PURPLE = 3,
        ORANGE = 4,
        RED = 5,
        GOLD = 6
    };

    /** 战鹰类型定义 */
    public enum FELLOWCLASS
    {
        /// <summary>
        /// This enum also starts at 1. It is public, while the other enums in this file have no
        /// modifier and are therefore internal.
        /// </summary>
        ANIMAL = 1,
        HUNMAN = 2
    }
}
