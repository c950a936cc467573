/*
 * Rendering, background and rotation choices, each listing its values explicitly from 0.
 */
using UnityEngine;

namespace Games.FakeObject
{    
    /** 渲染方案 */
    public enum RENDER_MODE
    {
        RDTEX = 0,	// 写Texture
        CAMERA = 1,	// 相机
        CAMERA_D4 = 2,
    };

    /** 背景类型 */
    public enum MODEL_BG_TYPE
    {
        /// <summary>
        /// NONE is 0, so an unset MODEL_BG_TYPE reads as no background.
        /// </summary>
        NONE = 0,
        WORLD_BOSS = 1,
        COMMON = 2,
        StarSoulBg = 3,
        RongYaoBg = 4,
    }

    /** 转动类型*/
    public enum ROTATE_TYPE
    {
        NONE = 0,
        Auto = 1,//! 自动转动
        Manual = 2,//! 手动转动 
    }
}
